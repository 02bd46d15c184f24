/*
 * Lists messages and marks them read for one place, user and company, all fixed at construction
 * and sent with both procedures.
 */
using alrato.DeskTop.DataLayer;
using System.Data;
using alrato.Global;

namespace alrato.DeskTop.eFactor
{
    public class cMessages : clDataModule
    {
        private byte _iPlaceCall;
        private short _SnUser;
        private short _IDCompany;

        public cMessages(byte LiPlaceCall, short LSnUser, short LIDCompany)
        {
            ActiveProcedure = "MessagesShow";
            this._iPlaceCall = LiPlaceCall;
            this._SnUser = LSnUser;
            this._IDCompany = LIDCompany;
        }
        /// <summary>
        /// Besides filling dt, copies the SnLogin output parameter into the global
        /// cVariable.SnLogin; it must come back as an int.
        /// </summary>
        public void GetData(DataTable dt)
        {
            ActiveProcedure = "MessagesShow";
            SetParam("@iPlaceCall", _iPlaceCall);
            SetParam("@LSnUser", _SnUser);
            SetParam("@LIDCompany", _IDCompany);
            CallStoreProcedure(dt);
            alrato.Global.cVariable.SnLogin = ((int)dicOutPutParam["SnLogin"]);
        }
        /// <summary>
        /// Marks message _Sn as read in the same place, user and company context.
        /// </summary>
        public void ReadingMessage(int _Sn)
        {
            ActiveProcedure = "MessagesSetReading";
            SetParam("@SnMessage", _Sn);
            SetParam("@iPlaceCall", _iPlaceCall);
            SetParam("@LSnUser", _SnUser);
            SetParam("@LIDCompany", _IDCompany);

            CallStoreProcedure(null);
        }

    }
}
