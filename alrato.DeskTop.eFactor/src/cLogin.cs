/*
 * Signs a user in, checks company access and converts passwords through stored procedures. GetData
 * copies the user's numbers and names into private fields exposed read-only, but only when
 * ErrorNumber is 0, so a failed attempt leaves the previous values in place.
 */
using alrato.DeskTop.DataLayer;
using System.Data;
using alrato.Global;


namespace alrato.DeskTop.eFactor
{
    public class cLogin : clDataModule
    {

        #region Props
        private string _UserName;
        private string _sNameUser;
        private string _UserPW;
        short _SnUser = 0;
        int _SnLogin = 0;
        byte _iBitUser = 0;
        public short SnUser { get { return _SnUser; } }
        public string UserName { get { return _UserName; } }
        public string sNameUser { get { return _sNameUser; } }
        public string UserPW { get { return _UserPW; } }
        public int SnLogin { get { return _SnLogin; } }
        public byte iBitUser { get { return _iBitUser; } }


        #endregion
        public cLogin()
        {
            ActiveProcedure = "Sys_UserLogin";
        }
        /// <summary>
        /// UserPW keeps the password passed in, not a value read back. Sn, SnLogin and iBitUser are
        /// unboxed, so the procedure must return them as short, int and byte.
        /// </summary>
        public void GetData(string sName, string sPass, byte iBitSetting)
        {
            ActiveProcedure = "Sys_UserLogin";
            SetParam("@iBitSetting", iBitSetting);
            SetParam("@sName", sName);
            SetParam("@PW", sPass);
            SetParam("@lParam", alrato.Global.cVariable.sComputerName);
            CallStoreProcedure(null, true);
            if (this.ErrorNumber == 0)
            {
                _SnUser = (short)dicCurrData["Sn"];
                _UserName = dicCurrData["sName"].ToString();
                _sNameUser = dicCurrData["sNameUser"].ToString();
                _UserPW = sPass;
                _SnLogin = (int)dicOutPutParam["SnLogin"];
                _iBitUser = (byte)dicOutPutParam["iBitUser"];
            }
        }
        /// <summary>
        /// bAccess is converted to bool at run time through dynamic, so it must hold a boolean
        /// value.
        /// </summary>
        public bool AccessCurrCompany(short _SnUser, short _IDCompany)
        {
            ActiveProcedure = "Sys_UserAccessCompany";
            SetParam("@SnUserNew", _SnUser);
            SetParam("@IDCompanyCurr", _IDCompany);
            CallStoreProcedure(null, true);
            return ((dynamic)dicCurrData["bAccess"]);
        }

        /// <summary>
        /// Makes two calls to the same procedure. The first, with Sn 0 and the old password, must
        /// return exactly one row, and that row's Sn is then sent with the new password. With any
        /// other row count, no second call is made.
        /// </summary>
        public void PassConvert(string sName, string sPassOld, string sPassNew)
        {
            DataTable dt = new DataTable();
            ActiveProcedure = "Sys_UserPWConvert";
            SetParam("@Sn", 0);
            SetParam("@sName", sName);
            SetParam("@PW", sPassOld);
            CallStoreProcedure(dt, true);

            if (dt.Rows.Count == 1)
            {
                ActiveProcedure = "Sys_UserPWConvert";
                SetParam("@Sn", dt.Rows[0]["Sn"]);
                SetParam("@sName", sName);
                SetParam("@PW", sPassNew);
                CallStoreProcedure(dt, true);
            }
        }
    }
}
