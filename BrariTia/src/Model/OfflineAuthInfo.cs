/*
 * Offline login state made of a loggedIn flag, a token string and a nested user record.
 * OfflineAuthInfoUser holds that user's ids, name, family and mobile, a country code given both as
 * an id and as text, and a role string.
 */
namespace BrariTia.Model
{
    public class OfflineAuthInfo
    {
        public bool loggedIn { get; set; }
        public string token { get; set; }
        public OfflineAuthInfoUser user { get; set; }

    }
    public class OfflineAuthInfoUser
    {
        public long id { get; set; }

        public int shop_id { get; set; }
        public int branch_id { get; set; }
        public string name { get; set; }
        public string family { get; set; }
        public string mobile { get; set; }
        public int country_code_id { get; set; }
        public string country_code { get; set; }
        public string role { get; set; }
    }
}
