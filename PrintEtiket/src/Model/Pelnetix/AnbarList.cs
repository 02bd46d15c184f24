using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    /// <summary>
    /// Code is a long account number, so it may exceed the int range.
    /// </summary>
    public class AnbarList
    {
        /// <summary>
        /// شماره حساب انبار
        /// </summary>
        [DisplayName("کد")]
        public long Code { get; set; }

        /// <summary>
        /// نام انبار
        /// </summary>
        [DisplayName("عنوان")]
        public string Sharh { get; set; }
    }
}
