/*
 * Data holder for a logged-in user: a long id, phone number, name, family, shop name, and int shop
 * and branch ids.
 */
namespace BrariTia.Model
{
    public class LoginUserInfo
    {
        public long id { get; set; }
        public string phone_number { get; set; }
        public string name { get; set; }
        public string family { get; set; }
        public string shop_name { get; set; }
        public int shop_id { get; set; }
        public int branch_id { get; set; }
    }
}
