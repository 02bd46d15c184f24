/*
 * Runs SQL Server stored procedures for derived data classes, building each procedure's parameter
 * list once from the metadata table cVariable.dtParameters and caching it by procedure name. A
 * caller sets ActiveProcedure, fills values through SetParam or SetCmnParameters, then calls
 * CallStoreProcedure. That method stamps session values from cVariable onto matching parameters,
 * runs the procedure, and loads the result into a DataSet, a DataTable, or a one-row dictionary
 * that can be merged into dtTarget. Output and return values are then copied into dicOutPutParam,
 * which Sn, ErrorNumber, ErrorMessage and the other read-only properties read. Exceptions raised
 * while opening or executing are caught and recorded there under error number 1000000 instead of
 * being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Reflection;
using alrato.Global;

namespace alrato.DeskTop.DataLayer;

/// <summary>
/// Abstract base: derived classes reach the database only through the protected SetCmnParameters
/// and CallStoreProcedure, with ActiveProcedure chosen first because every parameter lookup is
/// keyed by the active procedure name.
/// </summary>
public abstract class clDataModule : IDisposable
{
    public DataTable dtTarget;
    public Dictionary<string, SqlParameter[]> dicSpParams;
    /// <summary>
    /// Holds the first result row as column name to value when oData is null; it is emptied at the
    /// start of each call, so it stays empty when the procedure returns no row or reports an error.
    /// </summary>
    protected Dictionary<string, object> dicCurrData;
    protected Dictionary<string, dynamic> dicOutPutParam;
    /// <summary>
    /// Name of the active procedure; it is the key into dicSpParams and the CommandText of the
    /// command.
    /// </summary>
    private StringBuilder _StoreProcedure;

    public object Sn
    {
        get
        {
            if (dicOutPutParam.ContainsKey("ReturnValue"))
                return dicOutPutParam["ReturnValue"];

            return 0;
        }
    }

    /// <summary>
    /// Write-only; setting a name builds and caches its parameters the first time, and later
    /// settings reuse the cached array with its previous values.
    /// </summary>
    public string ActiveProcedure
    {
        set
        {
            _StoreProcedure.Clear();
            _StoreProcedure.Append(value);
            AddParameters();
        }
    }

    public long iDateRunQuery => (long)(dicOutPutParam.ContainsKey("iDateRunQuery") ? dicOutPutParam["iDateRunQuery"] : 0);

    public int ErrorNumber => (int)(dicOutPutParam.ContainsKey("ErrorNumber") ? dicOutPutParam["ErrorNumber"] : 0);

    /// <summary>
    /// MessageType is 0 when no error entry exists, 1 when ErrorNumber is positive and 2 otherwise.
    /// </summary>
    public byte MessageType => !dicOutPutParam.ContainsKey("ErrorNumber") ? (byte)0 : (byte)((int)dicOutPutParam["ErrorNumber"] > 0 ? 1 : 2);

    /// <summary>
    /// Empty string when no ErrorMessage entry exists; after a caught exception it holds one of the
    /// localized texts chosen in CallStoreProcedure.
    /// </summary>
    public string ErrorMessage => Convert.ToString(dicOutPutParam.ContainsKey("ErrorMessage") ? dicOutPutParam["ErrorMessage"].ToString() : string.Empty);

    public string ErrorMessageBase => Convert.ToString(dicOutPutParam.ContainsKey("ErrorMessageBase") ? dicOutPutParam["ErrorMessageBase"].ToString() : string.Empty);

    public string ActiveControl => Convert.ToString(dicOutPutParam.ContainsKey("ActiveControl") ? dicOutPutParam["ActiveControl"].ToString() : string.Empty);

    /// <summary>
    /// Empties the dictionaries and the name builder during finalization; Dispose suppresses this
    /// finalizer, so after Dispose they are left as they are.
    /// </summary>
    ~clDataModule()
    {
        dicCurrData.Clear();
        dicSpParams.Clear();
        dicOutPutParam.Clear();
        _StoreProcedure.Clear();
    }

    public void Dispose() => GC.SuppressFinalize(this);

    /// <summary>
    /// All dictionaries ignore case, so lookups such as "ErrorNumber" match keys built from
    /// parameter names in any case.
    /// </summary>
    public clDataModule()
    {
        _StoreProcedure = new StringBuilder();
        dicSpParams = new Dictionary<string, SqlParameter[]>(StringComparer.OrdinalIgnoreCase);
        dicCurrData = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        dicOutPutParam = new Dictionary<string, dynamic>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Reads the rows of cVariable.dtParameters for the active procedure that have a non-empty
    /// sParameter, in iOrder order, and turns each into a SqlParameter; sType is parsed
    /// case-insensitively as SqlDbType and isOutput selects InputOutput or Input.
    /// </summary>
    private void AddParameters()
    {
        if (dicSpParams.ContainsKey(_StoreProcedure.ToString()))
            return;

        DataRow[] dataRowArray = cVariable.dtParameters.Select("sName='" + _StoreProcedure.ToString() + "' and sParameter <> '' ", "iOrder ASC");
        // One extra slot holds the return value: three metadata rows give an array of length 4,
        // with indices 0 to 2 from the rows and index 3 for @ReturnValue.
        SqlParameter[] sqlParameterArray = new SqlParameter[dataRowArray.Count() + 1];
        // The array is cached before it is filled; the loop below fills that same cached array.
        dicSpParams.Add(_StoreProcedure.ToString(), sqlParameterArray);
        byte index;
        // When the loop ends, index equals the last slot, which the lines after the loop use for
        // @ReturnValue.
        for (index = 0; index < sqlParameterArray.Count() - 1; ++index)
        {
            sqlParameterArray[index] = new SqlParameter();
            sqlParameterArray[index].ParameterName = dataRowArray[index]["sParameter"].ToString();
            sqlParameterArray[index].SqlDbType = (SqlDbType)Enum.Parse(typeof(SqlDbType), dataRowArray[index]["sType"].ToString(), true);
            sqlParameterArray[index].IsNullable = true;
            sqlParameterArray[index].Direction = (bool)dataRowArray[index]["isOutput"] ? ParameterDirection.InputOutput : ParameterDirection.Input;
            sqlParameterArray[index].Precision = (byte)dataRowArray[index]["iPrecision"];
            sqlParameterArray[index].Scale = (byte)dataRowArray[index]["Scale"];
            // The iSize column is unboxed as a short and then widened to int.
            sqlParameterArray[index].Size = (int)(short)dataRowArray[index]["iSize"];
            // Every parameter starts as DBNull until a caller or SetDefaultParameters gives it a
            // value.
            sqlParameterArray[index].Value = DBNull.Value;
        }
        sqlParameterArray[index] = new SqlParameter();
        sqlParameterArray[index].ParameterName = "@ReturnValue";
        sqlParameterArray[index].SqlDbType = SqlDbType.Int;
        sqlParameterArray[index].IsNullable = true;
        sqlParameterArray[index].Direction = ParameterDirection.ReturnValue;
    }

    /// <summary>
    /// The name must match exactly, including the '@' and its case, and a null value is sent as
    /// DBNull. Values for the session and error parameters named in SetDefaultParameters are
    /// replaced when CallStoreProcedure runs.
    /// </summary>
    public void SetParam(string sName, object pValue)
    {
        if (!dicSpParams.ContainsKey(_StoreProcedure.ToString()))
            return;

        foreach (SqlParameter sqlParameter in dicSpParams[_StoreProcedure.ToString()])
        {
            if (sqlParameter.ParameterName == sName)
                sqlParameter.Value = pValue == null ? DBNull.Value : pValue;
        }
    }

    private void SetDefaultParameters()
    {
        dicOutPutParam.Clear();
        if (!dicSpParams.ContainsKey(_StoreProcedure.ToString()))
            return;

        foreach (SqlParameter sqlParameter in dicSpParams[_StoreProcedure.ToString()])
        {
            if (sqlParameter.ParameterName.ToUpper() == "@IDSystem".ToUpper())
                sqlParameter.Value = cVariable.IDSystem;
            if (sqlParameter.ParameterName.ToUpper() == "@SnUser".ToUpper())
                sqlParameter.Value = cVariable.SnUser;
            if (sqlParameter.ParameterName.ToUpper() == "@iBitUser".ToUpper())
                sqlParameter.Value = cVariable.iBitUser;
            if (sqlParameter.ParameterName.ToUpper() == "@IDCompany".ToUpper())
                sqlParameter.Value = cVariable.IDCompany;
            if (sqlParameter.ParameterName.ToUpper() == "@MAC".ToUpper())
                sqlParameter.Value = cVariable.MAC.Trim();
            if (sqlParameter.ParameterName.ToUpper() == "@Version".ToUpper())
                sqlParameter.Value = cVariable.sVersion.Trim();
            if (sqlParameter.ParameterName.ToUpper() == "@SnLogin".ToUpper())
                sqlParameter.Value = cVariable.SnLogin;
            if (sqlParameter.ParameterName.ToUpper() == "@ErrorNumber".ToUpper())
                sqlParameter.Value = 0;
            if (sqlParameter.ParameterName.ToUpper() == "@ErrorMessage".ToUpper())
                sqlParameter.Value = string.Empty;
            if (sqlParameter.ParameterName.ToUpper() == "@ErrorMessageBase".ToUpper())
                sqlParameter.Value = string.Empty;
            if (sqlParameter.ParameterName.ToUpper() == "@ActiveControl".ToUpper())
                sqlParameter.Value = string.Empty;
            if (sqlParameter.ParameterName.ToUpper() == "@ReturnValue".ToUpper())
                sqlParameter.Value = 0;
        }
    }

    protected void SetCmnParameters(object rData)
    {
        if (!dicSpParams.ContainsKey(_StoreProcedure.ToString()))
            return;

        foreach (SqlParameter sqlParameter in dicSpParams[_StoreProcedure.ToString()])
        {
            SqlParameter _sp = sqlParameter;
            PropertyInfo propertyInfo = rData.GetType().GetProperties().ToList().Find(x => x.Name.ToUpper() == _sp.ParameterName.Substring(1).ToUpper());
            _sp.Value = propertyInfo == (PropertyInfo)null ? DBNull.Value : propertyInfo.GetValue(rData);
        }
    }

    /// <summary>
    /// Copies each non-null output, input-output or return value into dicOutPutParam without its
    /// '@'.
    /// </summary>
    private void SetParamOutput()
    {
        if (!dicSpParams.ContainsKey(_StoreProcedure.ToString()))
            return;

        SqlParameter[] sqlParameterArray = dicSpParams[_StoreProcedure.ToString()];
        if (sqlParameterArray == null || sqlParameterArray.Count() == 0)
            return;

        foreach (SqlParameter sqlParameter in sqlParameterArray.Where(P => (P.Direction == ParameterDirection.Output || P.Direction == ParameterDirection.InputOutput || P.Direction == ParameterDirection.ReturnValue) && !(P.Value == DBNull.Value)))
        {
            // A returned @iDateRunQuery also refreshes the shared dates: iDateNow changes only
            // when the value is nonzero, sCurrDay takes the first 10 characters of sDateNow, and
            // sDateNowLTR comes from the same conversion with true.
            if (sqlParameter.ParameterName == "@iDateRunQuery")
            {
                cVariable.iDateNow = (long)sqlParameter.Value != 0L ? (long)sqlParameter.Value : cVariable.iDateNow;
                cVariable.sDateNow.Clear();
                cVariable.sDateNow.Append(cFunctions.ConvertiDateTosDate(cVariable.iDateNow.ToString(), false));
                cVariable.sCurrDay.Clear();
                cVariable.sCurrDay.Append(cVariable.sDateNow.ToString().Substring(0, 10));
                cVariable.sDateNowLTR.Clear();
                cVariable.sDateNowLTR.Append(cFunctions.ConvertiDateTosDate(cVariable.iDateNow.ToString(), true));
            }
            dicOutPutParam.Add(sqlParameter.ParameterName.Replace("@", string.Empty), sqlParameter.Value);
        }
    }

    /// <summary>
    /// oData selects how results are kept: a DataSet is filled through an adapter, a DataTable is
    /// loaded from the reader, and null reads one row into dicCurrData. ClearData empties oData
    /// first; bSaveIndt lets that row be written into dtTarget.
    /// </summary>
    protected void CallStoreProcedure(object oData, bool ClearData = true, bool bSaveIndt = false)
    {
        if (oData != null & ClearData)
        {
            // Reset is used for a DataSet, or a class derived directly from one, so its tables and
            // schema are dropped and the adapter rebuilds them; a typed table is recognized by a
            // base type name containing TypedTableBase.
            if (oData.GetType() == typeof(DataSet) || oData.GetType().BaseType == typeof(DataSet))
                ((DataSet)oData).Reset();

            if (oData.GetType() == typeof(DataTable) || oData.GetType().BaseType.Name.Trim().ToLower().Contains("TypedTableBase".ToLower()))
                ((DataTable)oData).Clear();
        }
        dicCurrData.Clear();
        // This runs after any SetParam calls, so the session values it writes replace values set
        // there for the same names.
        SetDefaultParameters();
        using (SqlConnection sqlConnection = new SqlConnection(cVariable.ConnectionString.ToString()))
        {
            SqlCommand sqlCommand = new SqlCommand();
            try
            {
                sqlConnection.Open();
                sqlCommand.CommandTimeout = 999999;
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandText = _StoreProcedure.ToString();
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // The cached parameter objects are attached to this command; the finally block
                // clears the collection again so the same objects can be added to a later command.
                sqlCommand.Parameters.Clear();
                if (dicSpParams.ContainsKey(_StoreProcedure.ToString()))
                    sqlCommand.Parameters.AddRange(dicSpParams[_StoreProcedure.ToString()]);

                // Any DataSet, including a typed one, is filled through the adapter. Any
                // other non-null oData goes to the branch below and is cast to DataTable there.
                if (oData is DataSet)
                {
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand))
                        sqlDataAdapter.Fill((DataSet)oData);
                }
                else
                {
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        if (oData == null)
                        {
                            SqlParameter sqlParameter = sqlCommand.Parameters.Cast<SqlParameter>().FirstOrDefault<SqlParameter>(p => p.ParameterName == "@TypeCall");
                            // @TypeCall defaults to 1 when it is absent or DBNull; 1 adds a new
                            // row to dtTarget, 3 removes the row matched by @Sn, and any other
                            // value updates that row.
                            byte num1 = sqlParameter == null || sqlParameter.Value == DBNull.Value ? (byte)1 : Convert.ToByte(sqlParameter.Value);
                            SqlParameter p1 = sqlCommand.Parameters.Cast<SqlParameter>().FirstOrDefault<SqlParameter>(p => p.ParameterName == "@ErrorNumber");
                            Dictionary<string, object> dicRow = null;
                            // Only the first row is read; further rows are discarded when the
                            // reader is closed.
                            if (reader.Read())
                                dicRow = Enumerable.Range(0, reader.FieldCount).ToDictionary(i => reader.GetName(i), i => reader.GetValue(i));
                            reader.Close();
                            // This value comes from the parameter collection after the reader is
                            // closed, so it is the value that the procedure returned.
                            int num2 = p1 == null ? 0 : (int)p1.Value;
                            // A positive @ErrorNumber leaves dtTarget and dicCurrData unchanged.
                            if (num2 <= 0)
                            {
                                if (dtTarget != null && num1 == 3)
                                {
                                    // Needs a @Sn parameter; a value of 42 gives the filter
                                    // "Sn=42".
                                    DataRow dataRow = dtTarget.Select("Sn=" + sqlCommand.Parameters["@Sn"].Value.ToString()).FirstOrDefault<DataRow>();
                                    dtTarget.Rows.Remove(dataRow);
                                }
                                else
                                {
                                    if (dicRow != null)
                                    {
                                        dicCurrData = dicRow;
                                        if (dtTarget != null & bSaveIndt)
                                        {
                                            // Columns missing from the returned row keep their
                                            // existing values, and a new row is added to the table
                                            // only after all its columns are set.
                                            DataRow dataRow = num1 == 1 ? dtTarget.NewRow() : dtTarget.Select("Sn=" + sqlCommand.Parameters["@Sn"].Value.ToString()).FirstOrDefault<DataRow>();
                                            if (dataRow != null)
                                            {
                                                foreach (DataColumn column in dtTarget.Columns)
                                                    dataRow[column.ColumnName] = dicCurrData.ContainsKey(column.ColumnName) ? dicCurrData[column.ColumnName] : dataRow[column.ColumnName];
                                                if (num1 == 1)
                                                    dtTarget.Rows.Add(dataRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            ((DataTable)oData).Load(reader);
                    }
                }
            }
            catch (SqlException ex)
            {
                // When the connection never opened, ConnectionType picks between the two
                // connection texts; otherwise a general execution text is used. ErrorMessageBase
                // records the procedure name, error code, number and message.
                dicOutPutParam.Add("ErrorNumber", 1000000);
                // The two localized texts depend on ConnectionType; they are used when the
                // connection is not open.
                dicOutPutParam.Add("ErrorMessage", (object)((sqlConnection.State != ConnectionState.Open) ? (cVariable.ConnectionType == 1 ? "ارتباط اینترنتی در درسترس نمی باشد" : "خطا در اتصال به سرور داخلی") : "خطا در اجرای دستورات"));
                dicOutPutParam.Add("ErrorMessageBase", (object)(" Error In Call " + _StoreProcedure.ToString() + Environment.NewLine + " Error Code :" + ex.ErrorCode.ToString() + Environment.NewLine + " Number :" + ex.Number.ToString() + Environment.NewLine + ((Exception)ex).Message));
            }
            catch (Exception ex)
            {
                dicOutPutParam.Add("ErrorNumber", 1000000);
                dicOutPutParam.Add("ErrorMessage", "خطا در اجرای دستورات");
                dicOutPutParam.Add("ErrorMessageBase", (" Error In Call " + _StoreProcedure.ToString() + Environment.NewLine + ex.Message));
            }
            finally
            {
                // Clearing the parameters releases the cached SqlParameter objects from this
                // command, so they can be attached again on the next call.
                sqlConnection.Close();
                sqlCommand.Parameters.Clear();
                sqlCommand.Dispose();
                sqlConnection.Close();
            }
        }
        // After a caught exception, dicOutPutParam keeps only the three error entries and
        // SetParamOutput is skipped, so Sn returns 0.
        if (dicOutPutParam.ContainsKey("ErrorNumber") && (int)dicOutPutParam["ErrorNumber"] == 1000000)
            return;
        SetParamOutput();
    }
}
