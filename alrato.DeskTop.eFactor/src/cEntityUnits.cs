/*
 * Lists the entity units through EntityUnitsTbl into the caller's table, and saves one unit
 * through EntityUnitsUpdate. In that call Sn is passed through as an object, and sName is trimmed,
 * so it must not be null.
 */
using alrato.DeskTop.DataLayer;
using System;
using System.Data;


namespace alrato.DeskTop.eFactor
{
    public class cEntityUnits:clDataModule
    {
         public cEntityUnits()
        {
            
        }
        public void GetData(DataTable Table)
        {
            ActiveProcedure = "EntityUnitsTbl";
            CallStoreProcedure(Table);
        }
        public void UpdateData(byte _TypeCall, object Sn, int iCode, string sName)
        {
            ActiveProcedure = "EntityUnitsUpdate";
            SetParam("@TypeCall", _TypeCall);
            SetParam("@Sn", Sn);
            SetParam("@iCode", iCode);
            SetParam("@sName", sName.Trim());
            CallStoreProcedure(null,false,true );

        }
    }
}
