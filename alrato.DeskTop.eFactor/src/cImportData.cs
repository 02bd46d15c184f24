/*
 * Sends a table to the ImportDataUpdate procedure as one XML parameter. The constructor fixes @Sn,
 * and iCallFrom must be set before SaveFromExcel because it supplies @iType. Rows that the
 * procedure returns go into dtError.
 */
using alrato.DeskTop.DataLayer;
using System.Data.SqlTypes;
using System.Data;

namespace alrato.DeskTop.eFactor;

public class cImportData : clDataModule
{
  private short _SnImportData;

  public cImportData(short snImportData)
  {
    ActiveProcedure = "ImportDataUpdate";
    _SnImportData = snImportData;
  }

  private byte _iCallFrom;
  public byte iCallFrom
  {
    get { return _iCallFrom; }
    set { _iCallFrom = value; }
  }
  public void SaveFromExcel(byte _iBitSetting,DataTable dtXml, DataTable dtError)
  {
    // dtXml is serialized into memory and wrapped as SqlXml for @Xml, and the stream is disposed
    // only after the call returns.
    MemoryStream ms = new MemoryStream();
    dtXml.WriteXml(ms);
    
    SetParam("@iType", _iCallFrom);
    SetParam("@Sn",_SnImportData);
    SetParam("@iBitSetting", _iBitSetting);
    SetParam("@Xml", new SqlXml(ms));
    CallStoreProcedure(dtError, false, true);

    ms.Dispose();

  }

}
