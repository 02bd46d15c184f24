namespace PrintEtiket.Model.Pelnetix
{
    /// <summary>
    /// Enum values select the target search page; the numbers must stay stable if they are stored
    /// or compared.
    /// </summary>
    public class PelnetixEnums
    {
        // این قسمت برای تعیین صفحه تمام کد کالا و ارسال پیام به صفحه
        // مورد تظر در صفحه جستجو است
        public enum SearchType
        {
            Anbar = 0,
            Resid = 1,
            KalaGroupTaf = 2,
            Noe = 3,
            KalaGroupTafF = 4,
        }
    }
}
