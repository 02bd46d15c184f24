using alrato.DeskTop.DataLayer;
using alrato.Global;
using System;
using System.Linq;
using System.Text;

namespace alrato.DeskTop.eFactor
{
    public class cUsers : clDataModule
    {
        StringBuilder _pwNew;

        #region Prop
        /// <summary>
        /// Write-only property. The buffer is reused rather than replaced.
        /// </summary>
        public string pwNew
        {
            set
            {
                _pwNew.Clear();
                _pwNew.Append(value);
            }
        }
        public bool LenPWOutRange
        {
            get
            {
                // Passwords of 200 characters or more count as out of range.
                return _pwNew.ToString().Length >= 200;
            }
        }

        #endregion
        public cUsers()
        {
            _pwNew=new StringBuilder();
            ActiveProcedure = "UserUpdate";
        }
        public void Save(byte _TypeCall, object? _SnUser, string sName, string sLastName, string UserName, byte iBitSetting)
        {
            SetParam("@TypeCall", _TypeCall);
            SetParam("@Sn", _SnUser);
            SetParam("@FirstName", sName);
            SetParam("@LastName", sLastName);
            SetParam("@UserName", UserName);
            SetParam("@iBitSetting", iBitSetting);
            CallStoreProcedure(null, false);
        }
        /// <summary>
        /// The current password is taken from the global UserPW. The global is updated only when
        /// ErrorNumber is 0 or less and the password is the signed-in user's own (an admin setting
        /// another user's keeps his), so the next change sends the right old password.
        /// </summary>
        public void SaveChangPassword(byte _TypeCall, short _SnUser)
        {
            SetParam("@TypeCall", _TypeCall);
            SetParam("@Sn", _SnUser);
            SetParam("@PW", alrato.Global.cVariable.UserPW);
            // Surrounding spaces are dropped from the new password, both when sending it and when
            // storing it.
            SetParam("@PWNew", _pwNew.ToString().Trim());

            CallStoreProcedure(null, true);
            if (ErrorNumber <= 0 && _SnUser == alrato.Global.cVariable.SnUser)
                alrato.Global.cVariable.UserPW = _pwNew.ToString().Trim();



        }
    }
}
