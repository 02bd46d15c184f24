using System.ComponentModel;

namespace PrintEtiket.Model.Branelia
{
    /// <summary>
    /// Here ItemCode is an int, whereas the other Branelia models use a string ItemCode.
    /// </summary>
    public class CmsItems
    {
        [DisplayName("کد")]
        public int ItemCode { get; set; }

        [DisplayName("عنوان")]
        public string ItemName { get; set; }
    }
}
