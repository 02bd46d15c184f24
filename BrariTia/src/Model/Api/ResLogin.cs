/*
 * Data shapes for a login response: a server result carrying an access token, the branches the
 * user can choose from, a branch id, domain, message and user info, plus a separate set of
 * per-panel permission flags.
 */
using System.Collections.Generic;

namespace BrariTia.Model.api
{
    public class ResLogin : GetInfoFromServer
    {
        public ResLoginData data { get; set; }
    }

    public class ResLoginData
    {
        public string access_token { get; set; }
        public List<ResLoginDataBranches> branches { get; set; }
        public string message { get; set; }
        public int branch_id { get; set; }
        public string domain { get; set; }
        public ResLoginDataUserInfo user_info { get; set; }


    }

    public class ResLoginDataUserInfoPermission
    {
        /// <summary>
        /// Each flag is a plain bool, so any one left unset reads as false.
        /// </summary>
        public bool manager_panel { get; set; }
        public bool clerk_panel { get; set; }
        public bool delivery_panel { get; set; }
        public bool printer_panel { get; set; }


    }



    public class ResLoginDataBranches
    {
        public int id { get; set; }
        public int parent_id { get; set; }
        public string name { get; set; }
    }





}
