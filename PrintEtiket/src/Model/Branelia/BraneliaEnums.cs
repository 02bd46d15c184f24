/*
 * Holds one nested SearchType enum whose sole member, CmsItems, equals 0.
 */
namespace PrintEtiket.Model.Branelia
{
    public class BraneliaEnums
    {

        public enum SearchType
        {
            CmsItems = 0,
        }
    }
}
