/*
 * Lists the search targets. Members take implicit values 0 to 12 in declaration order, so
 * reordering them changes their numbers.
 */
namespace PrintEtiket.Model.Brilavio
{
    public class BrilavioEnums
    {
        public enum SearchType
        {
            Anbar,
            Amaliat,
            Resid,
            Mosh1List,
            Mosh2List,
            Mosh3List,
            Mosh4List,
            Mosh5List,
            Mosh6List,
            Mosh7List,
            Mosh8List,
            Mosh9List,
            Mosh10List,
        }
    }
}
