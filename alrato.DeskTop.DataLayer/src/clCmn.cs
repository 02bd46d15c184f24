using System.Data;

namespace alrato.DeskTop.DataLayer
{
    /// <summary>
    /// Loads shared tables: GetCmnData runs the procedure of that name, BasicInformation runs the
    /// BasicInformation procedure for the named set (@sName). ClearData false keeps the rows the
    /// table already has.
    /// </summary>
    public class clCmn : clDataModule
    {
        public void GetCmnData(string sName, DataTable dt, bool ClearData = true)
        {
            ActiveProcedure = sName;
            CallStoreProcedure(dt, ClearData);
        }

        public void BasicInformation(string sName, DataTable dt, bool ClearData = true)
        {
            ActiveProcedure = "BasicInformation";
            SetParam("@sName", sName);
            CallStoreProcedure(dt, ClearData);
        }
    }
}
