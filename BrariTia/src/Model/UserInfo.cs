namespace BrariTia.Model
{
    /// <summary>
    /// The printer user as the init_printer reply describes it.
    /// </summary>
    public class UserInfo
    {
        public long id { get; set; }
        public string name { get; set; }
        public string family { get; set; }
        public string phone_number { get; set; }
        public string role { get; set; }
        public int shop_id { get; set; }
    }
}
