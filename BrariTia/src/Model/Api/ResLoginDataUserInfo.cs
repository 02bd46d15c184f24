namespace BrariTia.Model.api
{
    /// <summary>
    /// The signed-in user in the login reply, with the panels it may open.
    /// </summary>
    public class ResLoginDataUserInfo
    {
        public long id { get; set; }
        public string name { get; set; }
        public string family { get; set; }
        public string phone_number { get; set; }
        public string role { get; set; }
        public string shop_name { get; set; }
        public int shop_id { get; set; }
        public ResLoginDataUserInfoPermission permission { get; set; }
    }

    /// <summary>
    /// Login request: the user's phone number and password.
    /// </summary>
    public class SendLogin
    {
        public string phone_number { get; set; }
        public string password { get; set; }
        public string contery_code { get; set; }
    }
}
