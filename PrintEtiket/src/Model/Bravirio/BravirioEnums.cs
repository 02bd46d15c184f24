namespace PrintEtiket.Model.Bravirio
{
    /// <summary>
    /// Enum values select which search page to open and where its result is sent.
    /// </summary>
    public class BravirioEnums
    {
        // این قسمت برای تعیین صفحه تمام کد کالا و ارسال پیام به صفحه
        // مورد تظر در صفحه جستجو است
        public enum SearchType
        {
            Anbar = 0,
            Resid = 1,
            Havale = 2,
            ResidHavale = 3,
            HavaleAnbar = 4,
        }
    }
}
