/*
 * Holds a nested enum of three search kinds with fixed numeric values 0 to 2.
 */
namespace PrintEtiket.Model.Almass
{
    public class AlmassEnums
    {
        public enum SearchType
        {
            Anbar = 0,
            Resid = 1,
            Havale = 2,
        }
    }
}
