/*
 * Wraps SQL Server stored-procedure calls for a WinForms client. Each instance keeps three
 * reusable SqlParameter arrays: select, update and a rebuildable dynamic set. In each array the
 * tail slots hold standard session, error and return-value parameters picked by bit flags, and the
 * leading slots are left for the caller. GetData, UpdateData, GetDataRecord and ReturnScalar each
 * open a fresh connection from cVariable.ConnectionString, attach the chosen parameters, run the
 * procedure and detach them again. GetData and UpdateData then copy output values into the error
 * fields, CurrSn and the shared date values in cVariable. Failures while running a procedure are
 * caught rather than rethrown; they set ErrorNumber to 1000000 and fill the message buffers, which
 * callers read afterwards.
 */
using alrato.Global;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.IdentityModel.Tokens;

namespace alrato.DeskTop.DataLayer
{
    /// <summary>
    /// The constructor's counts and flag byte size the select and update arrays, and the protected
    /// call methods are reachable only from derived classes.
    /// </summary>
    public abstract class clDataModuleOld : IDisposable
    {
        protected byte iIndex;

        private long _iDateLastCash;
        public long iDateLastCash => _iDateLastCash;

        private long _iDateRunQuery;
        public long iDateRunQuery => _iDateRunQuery;

        private int _iBitSettingOutPut;
        public int iBitSettingOutPut => _iBitSettingOutPut;

        protected SqlParameter[] ParamsUpdate;

        /// <summary>
        /// Used by GetData when useDaynamicParam is false; its tail depends on the constructor's
        /// flag byte.
        /// </summary>
        protected SqlParameter[] ParamsSelect;

        /// <summary>
        /// Rebuilt by CreateParams and set to null by ClearParams, so it may be null when GetData,
        /// UpdateData or ReturnScalar read it.
        /// </summary>
        protected SqlParameter[] ParamsDaynamic;

        private BindingSource _bsBase;
        public BindingSource bsBase
        {
            get { return _bsBase; }
            set { _bsBase = value; }
        }

        /// <summary>
        /// Column name to value map of the row last read by GetDataRecord; empty when no row came
        /// back.
        /// </summary>
        public Dictionary<string, Object> dicCurrData;

        protected byte _TypeCall;
        public byte TypeCall
        {
            get { return _TypeCall; }
            set { _TypeCall = value; }
        }

        private int _Sn;
        public int CurrSn
        {
            get { return _Sn; }
            set { _Sn = value; }
        }

        private int _ErrorNumber;
        public int ErrorNumber => _ErrorNumber;

        /// <summary>
        /// 1 when ErrorNumber is positive, including the 1000000 set on exceptions, and 2
        /// otherwise, such as 0 after a clean call.
        /// </summary>
        public byte MessageType => (byte)(_ErrorNumber > 0 ? 1 : 2);

        private StringBuilder _ErrorMessage;
        public string ErrorMessage => _ErrorMessage.ToString();

        private StringBuilder _ErrorMessageBase;
        public string ErrorMessageBase => _ErrorMessageBase.ToString();

        private StringBuilder _ActiveControl;
        public string ActiveControl => _ActiveControl.ToString();

        /// <summary>
        /// Empties the dictionary, parameter arrays and builders; it runs only when Dispose was not
        /// called, because Dispose suppresses it.
        /// </summary>
        ~clDataModuleOld()
        {
            dicCurrData.Clear();

            Array.Clear(ParamsUpdate);
            Array.Clear(ParamsSelect);
            if (!ParamsDaynamic.IsNullOrEmpty()) Array.Clear(ParamsDaynamic);

            _ErrorMessage.Clear();
            _ErrorMessageBase.Clear();
            _ActiveControl.Clear();
        }

        /// <summary>
        /// Releases nothing itself; it only stops the finalizer, so the arrays and buffers are left
        /// to ordinary collection.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }  

        /// <summary>
        /// iCountParamSelect and iCountParamUpdate count only the caller's leading slots; the flag
        /// byte adds the standard ones behind them.
        /// </summary>
        public clDataModuleOld(byte iCountParamSelect, byte iCountParamUpdate, byte iBitSetting)
        {
            // i counts the standard select slots: 1 for @ReturnValue, 2 for the user pair (bit 2
            // adds its own value), 1 for @IDCompany (bit 4), 4 for the error group (bit 1), and 1
            // each for @iDateRunQuery (16), @iDateLastOp (32) and @SnLogin (128). For flags 3 it
            // is 1 + 2 + 4 = 7.
            byte i = (byte)(1 + (iBitSetting & 2) + ((iBitSetting & 4) == 4 ? 1 : 0) + ((iBitSetting & 1) == 1 ? 4 : 0) + ((iBitSetting & 16) == 16 ? 1 : 0) + ((iBitSetting & 32) == 32 ? 1 : 0) + ((iBitSetting & 128) == 128 ? 1 : 0));
            // p counts the update tail: 9 slots that are always present, plus 1 for @IDCompany
            // (bit 8) and 1 for @iDateLastOp (bit 64).
            byte p = (byte)(9 + ((iBitSetting & 8) == 8 ? 1 : 0) + ((iBitSetting & 64) == 64 ? 1 : 0));

            iCountParamSelect += i;
            iCountParamUpdate += p;

            _ErrorMessage = new StringBuilder();
            _ErrorMessageBase = new StringBuilder();
            _ActiveControl = new StringBuilder();
            _ErrorNumber = 0;
            _Sn = 0;
            iIndex = 0;
            

            dicCurrData = new Dictionary<string, object>();

            // Every slot gets an empty SqlParameter first so AddParameters can set properties on
            // it; the leading ones stay blank until the caller fills them.
            ParamsSelect = new SqlParameter[iCountParamSelect];
            for (iIndex = 0; iIndex < ParamsSelect.Length; iIndex++)
            {
                ParamsSelect[iIndex] = new SqlParameter();
            }

            iIndex = 0;

            // The standard block starts at Length - i, right after the caller's slots. With 3
            // caller slots and flags 3 the array has 10 entries: @SnUser at 3, @iBitUser at 4, the
            // error group at 5 to 8 and @ReturnValue at 9. When the total is 1, only @ReturnValue
            // exists and sits at slot 0.
            if (iCountParamSelect > 1)
            {
                iIndex = (byte)(ParamsSelect.Length - i);

                if ((iBitSetting & 32) == 32)
                {
                    AddParameters(1, iIndex++, ParameterDirection.Input, SqlDbType.BigInt, 0, 0, 0, "@iDateLastOp", 0);
                }

                if ((iBitSetting & 128) == 128)
                {
                    AddParameters(1, iIndex++, ParameterDirection.Input, SqlDbType.Int, 0, 0, 0, "@SnLogin", 0);
                }

                if ((iBitSetting & 16) == 16)
                {
                    AddParameters(1, iIndex++, ParameterDirection.InputOutput, SqlDbType.BigInt, 0, 0, 0, "@iDateRunQuery", 0);
                }

                if ((iBitSetting & 2) == 2)
                {
                    AddParameters(1, iIndex++, ParameterDirection.Input, SqlDbType.SmallInt, 0, 0, 0, "@SnUser", 0);
                    AddParameters(1, iIndex++, ParameterDirection.Input, SqlDbType.TinyInt, 0, 0, 0, "@iBitUser", 0);
                }

                if ((iBitSetting & 4) == 4)
                {
                    AddParameters(1, iIndex++, ParameterDirection.Input, SqlDbType.SmallInt, 0, 0, 0, "@IDCompany", 0);
                }

                if ((iBitSetting & 1) == 1)
                {
                    AddParameters(1, iIndex++, ParameterDirection.InputOutput, SqlDbType.Int, 0, 0, 0, "@ErrorNumber", 0);
                    AddParameters(1, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 200, 0, 0, "@ErrorMessage", 0);
                    AddParameters(1, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 300, 0, 0, "@ErrorMessageBase", 0);
                    AddParameters(1, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 20, 0, 0, "@ActiveControl", 0);
                }
            }

            // @ReturnValue takes the last slot without advancing iIndex, matching the 1 always
            // counted for it in i.
            AddParameters(1, iIndex, ParameterDirection.ReturnValue, SqlDbType.Int, 0, 0, 0, "@ReturnValue", 0);

            ParamsUpdate = new SqlParameter[iCountParamUpdate];
            for (iIndex = 0; iIndex < ParamsUpdate.Length; iIndex++)
            {
                ParamsUpdate[iIndex] = new SqlParameter();
            }

            // The update tail starts at Length - p. For example, 4 caller slots with flags 8 give
            // 14 entries: @SnLogin at 4, @iDateRunQuery at 5, @SnUser at 6, @iBitUser at 7,
            // @IDCompany at 8, the error group at 9 to 12 and @ReturnValue at 13.
            iIndex = (byte)(ParamsUpdate.Length - p);

            if ((iBitSetting & 64) == 64)
            {
                AddParameters(2, iIndex++, ParameterDirection.Input, SqlDbType.BigInt, 0, 0, 0, "@iDateLastOp", 0);
            }

            // @SnLogin, @SnUser, @iBitUser and @IDCompany get their values from cVariable inside
            // AddParameters, as they stand when the constructor runs.
            AddParameters(2, iIndex++, ParameterDirection.Input, SqlDbType.Int, 0, 0, 0, "@SnLogin", 0);
            AddParameters(2, iIndex++, ParameterDirection.InputOutput, SqlDbType.BigInt, 0, 0, 0, "@iDateRunQuery", 0);
            AddParameters(2, iIndex++, ParameterDirection.Input, SqlDbType.SmallInt, 0, 0, 0, "@SnUser", 0);
            AddParameters(2, iIndex++, ParameterDirection.Input, SqlDbType.TinyInt, 0, 0, 0, "@iBitUser", 0);

            if ((iBitSetting & 8) == 8)
            {
                AddParameters(2, iIndex++, ParameterDirection.Input, SqlDbType.SmallInt, 0, 0, 0, "@IDCompany", 0);
            }

            AddParameters(2, iIndex++, ParameterDirection.InputOutput, SqlDbType.Int, 0, 0, 0, "@ErrorNumber", 0);
            AddParameters(2, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 200, 0, 0, "@ErrorMessage", 0);
            AddParameters(2, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 300, 0, 0, "@ErrorMessageBase", 0);
            AddParameters(2, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 20, 0, 0, "@ActiveControl", 0);

            AddParameters(2, iIndex, ParameterDirection.ReturnValue, SqlDbType.Int, 0, 0, 0, "@ReturnValue", 0);

            iIndex = 0;
        }

        public void CreateParams(byte iBitAddParam, byte iCountParam)
        {
            // The old array's entries are nulled before the array is replaced.
            if (ParamsDaynamic != null && ParamsDaynamic.Count() != 0)
            {
                Array.Clear(ParamsDaynamic, 0, ParamsDaynamic.Length);
            }

            // Counts like the constructor, with (bit & 4) / 4 giving 1 for @IDCompany. Flags 9
            // with 2 caller slots give i = 1 + 1 + 4 = 6 and a length of 8: @iDateRunQuery at 2,
            // the error group at 3 to 6 and @ReturnValue at 7.
            byte i = (byte)(1 + (iBitAddParam & 1) + (iBitAddParam & 2) + (iBitAddParam & 4) / 4 + ((iBitAddParam & 8) == 8 ? 4 : 0) + ((iBitAddParam & 16) == 16 ? 1 : 0) + ((iBitAddParam & 32) == 32 ? 1 : 0));
            
            iCountParam += i;
            ParamsDaynamic = new SqlParameter[iCountParam];
            
            for (iIndex = 0; iIndex < ParamsDaynamic.Length; iIndex++)
            {
                ParamsDaynamic[iIndex] = new SqlParameter();
            }

            iIndex = (byte)(iCountParam - i);

            if ((iBitAddParam & 32) == 32)
            {
                AddParameters(3, iIndex++, ParameterDirection.Input, SqlDbType.BigInt, 0, 0, 0, "@iDateLastOp", 0);
            }

            if ((iBitAddParam & 16) == 16)
            {
                AddParameters(3, iIndex++, ParameterDirection.Input, SqlDbType.Int, 0, 0, 0, "@SnLogin", 0);
            }

            if ((iBitAddParam & 1) == 1)
            {
                AddParameters(3, iIndex++, ParameterDirection.InputOutput, SqlDbType.BigInt, 0, 0, 0, "@iDateRunQuery", 0);
            }

            if ((iBitAddParam & 2) == 2)
            {
                AddParameters(3, iIndex++, ParameterDirection.Input, SqlDbType.SmallInt, 0, 0, 0, "@SnUser", 0);
                AddParameters(3, iIndex++, ParameterDirection.Input, SqlDbType.TinyInt, 0, 0, 0, "@iBitUser", 0);
            }

            if ((iBitAddParam & 4) == 4)
            {
                AddParameters(3, iIndex++, ParameterDirection.Input, SqlDbType.SmallInt, 0, 0, 0, "@IDCompany", 0);
            }

            if ((iBitAddParam & 8) == 8)
            {
                AddParameters(3, iIndex++, ParameterDirection.InputOutput, SqlDbType.Int, 0, 0, 0, "@ErrorNumber", 0);
                AddParameters(3, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 200, 0, 0, "@ErrorMessage", 0);
                AddParameters(3, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 300, 0, 0, "@ErrorMessageBase", 0);
                AddParameters(3, iIndex++, ParameterDirection.InputOutput, SqlDbType.NVarChar, 20, 0, 0, "@ActiveControl", 0);
            }

            AddParameters(3, iIndex, ParameterDirection.ReturnValue, SqlDbType.Int, 0, 0, 0, "@ReturnValue", 0);
        }

        /// <summary>
        /// Drops the dynamic set so later dynamic calls and ReturnScalar run without it; an array
        /// that is already empty is left in place.
        /// </summary>
        public void ClearParams()
        {
            if (ParamsDaynamic != null && ParamsDaynamic.Count() != 0)
            {
                Array.Clear(ParamsDaynamic, 0, ParamsDaynamic.Length);
                ParamsDaynamic = null;
            }
        }

        /// <summary>
        /// ParamType picks the array: 1 is select, 2 is update and anything else is the dynamic
        /// set; iIndex must name a slot that already holds a SqlParameter. After the generic
        /// settings, known names are overwritten with session values from cVariable, matched
        /// case-insensitively, so the Value argument is ignored for them.
        /// </summary>
        public void AddParameters(byte ParamType, byte iIndex, ParameterDirection _Direction, SqlDbType _Type, int iSize, byte Precision, byte Scale, string sName, Object Value)
        {
            SqlParameter[] _Params = (ParamType == 1) ? ParamsSelect : (ParamType == 2) ? ParamsUpdate : ParamsDaynamic;

            _Params[iIndex].SqlDbType = _Type;
            _Params[iIndex].IsNullable = true;
            _Params[iIndex].ParameterName = sName;
            _Params[iIndex].Direction = _Direction;

            // Precision and Scale are left untouched for VarBinary parameters.
            if (_Params[iIndex].SqlDbType != SqlDbType.VarBinary)
            {
                _Params[iIndex].Precision = Precision;
                _Params[iIndex].Scale = Scale;
            }

            _Params[iIndex].Size = iSize;
            // A null Value is stored as DBNull.Value so the parameter is sent as SQL NULL.
            _Params[iIndex].Value = (Value == null) ? DBNull.Value : Value;

            if (sName.ToUpper() == "@IDSystem".ToUpper())
            {
                _Params[iIndex].Value = cVariable.IDSystem;
            }

            if (sName.ToUpper() == "@SnUser".ToUpper())
            {
                _Params[iIndex].Value = cVariable.SnUser;
            }

            if (sName.ToUpper() == "@iBitUser".ToUpper())
            {
                _Params[iIndex].Value = cVariable.iBitUser;
            }

            if (sName.ToUpper() == "@IDCompany".ToUpper())
            {
                _Params[iIndex].Value = cVariable.IDCompany;
            }

            if (sName.ToUpper() == "@ReturnValue".ToUpper())
            {
                _Params[iIndex].Value = 0;
            }

            // @MAC and @Version also force a fixed Size over iSize and send trimmed session text.
            if (sName.ToUpper() == "@MAC".ToUpper())
            {
                _Params[iIndex].Size = 30;
                _Params[iIndex].Value = cVariable.MAC.Trim();
            }

            if (sName.ToUpper() == "@Version".ToUpper())
            {
                _Params[iIndex].Size = 13;
                _Params[iIndex].Value = cVariable.sVersion.Trim();
            }

            // For the select set this branch is skipped, so @SnLogin there keeps the Value passed
            // in, which is 0 from the constructor.
            if (sName.ToUpper() == "@SnLogin".ToUpper() && ParamType != 1) 
            {
                _Params[iIndex].Value = cVariable.SnLogin;
            }
        }

        /// <summary>
        /// Clears the per-call result fields and puts defaults back into the output parameters so
        /// that values from the previous run are not read back. Names are matched with exact case
        /// here, unlike in AddParameters. A null or empty set resets only the fields.
        /// </summary>
        void ResetOutPutParam(IEnumerable<SqlParameter> _Params)
        {
            _ErrorNumber = 0;
            _iDateRunQuery = 0;
            _ErrorMessage.Clear();
            _ErrorMessageBase.Clear();
            _ActiveControl.Clear();
            _iDateLastCash = 0;
            _iBitSettingOutPut = 0;

            if (_Params.IsNullOrEmpty()) return;

            foreach (SqlParameter P in _Params)
            {
                if (P.ParameterName == "@ErrorNumber" || P.ParameterName == "@returnValue" || P.ParameterName == "@iBitSettingOutPut")
                {
                    P.Value = 0;
                }

                if (P.ParameterName == "@iDateRunQuery")
                {
                    P.Value = 0L;
                }

                if (P.ParameterName == "@ErrorMessage" || P.ParameterName == "@ErrorMessageBase" || P.ParameterName == "@ActiveControl")
                {
                    P.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Reads results back after a call. It is skipped when the set is absent or after a caught
        /// exception (ErrorNumber 1000000), and it reads only Output, InputOutput and ReturnValue
        /// parameters whose value is not DBNull.
        /// </summary>
        void SetParamOutput(IEnumerable<SqlParameter> _Params)
        {
            if (_Params != null && _Params.Count() != 0 && _ErrorNumber != 1000000)
            {
                foreach (SqlParameter P in _Params.Where(P => (P.Direction == ParameterDirection.Output || P.Direction == ParameterDirection.InputOutput || P.Direction == ParameterDirection.ReturnValue) && P.Value != DBNull.Value))
                {
                    if (P.ParameterName == "@ErrorNumber")
                    {
                        // The casts rely on the declared types: Int for @ErrorNumber and
                        // @ReturnValue, BigInt for @iDateRunQuery.
                        _ErrorNumber = (int)P.Value;
                    }

                    if (P.ParameterName == "@iDateRunQuery")
                    {
                        _iDateRunQuery = (long)P.Value;

                        // A server time of 0 keeps the current cVariable.iDateNow; the string
                        // forms are rebuilt from iDateNow either way, with sCurrDay taken as the
                        // first 10 characters of sDateNow.
                        cVariable.iDateNow = (_iDateRunQuery != 0) ? _iDateRunQuery : cVariable.iDateNow;

                        cVariable.sDateNow.Clear();
                        cVariable.sDateNow.Append(cFunctions.ConvertiDateTosDate(cVariable.iDateNow.ToString(), false));

                        cVariable.sCurrDay.Clear();
                        cVariable.sCurrDay.Append(cVariable.sDateNow.ToString().Substring(0, 10));

                        cVariable.sDateNowLTR.Clear();
                        cVariable.sDateNowLTR.Append(cFunctions.ConvertiDateTosDate(cVariable.iDateNow.ToString(), true));
                    }

                    if (P.ParameterName == "@ErrorMessage")
                    {
                        // Appending gives the new text alone because ResetOutPutParam emptied the
                        // builder before the call.
                        _ErrorMessage.Append(P.Value);
                    }

                    if (P.ParameterName == "@ErrorMessageBase")
                    {
                        _ErrorMessageBase.Append(P.Value);
                    }

                    if (P.ParameterName == "@ActiveControl")
                    {
                        _ActiveControl.Append(P.Value);
                    }

                    if (P.ParameterName == "@ReturnValue")
                    {
                        // The procedure's return code becomes the current Sn, which GetData then
                        // uses to locate the row.
                        _Sn = (int)P.Value;
                    }

                    if (P.ParameterName == "@iBitSettingOutPut")
                    {
                        _iBitSettingOutPut = (int)P.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Runs a row-returning procedure into Table using the select set, or the dynamic set when
        /// useDaynamicParam is true. Bit 1 of iBitsetting appends to the rows already in Table
        /// instead of clearing it; bit 2 stops bsBase from being repositioned.
        /// </summary>
        protected void GetData(Boolean useDaynamicParam, String StoreProcedure, DataTable Table, byte iBitsetting = 0)
        {
            SqlParameter[] _Params = (useDaynamicParam) ? ParamsDaynamic : ParamsSelect;
            
            if ((iBitsetting & 1) == 0)
            {
                Table.Clear();
            }

            ResetOutPutParam(_Params);

            using (SqlConnection objCon = new SqlConnection(cVariable.ConnectionString.ToString()))
            {
                SqlCommand cmd = new SqlCommand();

                try
                {
                    objCon.Open();

                    // CommandTimeout is counted in seconds.
                    cmd.CommandTimeout = 999999;
                    cmd.Connection = objCon;
                    cmd.CommandText = StoreProcedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    // A null or empty set is allowed here; the procedure then runs with no
                    // parameters.
                    if (_Params != null && _Params.Count() != 0) cmd.Parameters.AddRange(_Params);

                    Table.Load(cmd.ExecuteReader());
                }
                catch (SqlException ex)
                {
                    // 1000000 marks a failure caught on the client side; SetParamOutput checks for
                    // this value and skips reading outputs, and MessageType reports it as 1.
                    _ErrorNumber = 1000000;

                    // A connection that is not open selects a connection message, worded by
                    // ConnectionType; other SQL errors get a generic message.
                    _ErrorMessage.Append((objCon.State != ConnectionState.Open) ? (cVariable.ConnectionType == 1) ? "ارتباط اینترنتی در درسترس نمی باشد" : "خطا در اتصال به سرور داخلی" : "خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(" Error Code :" + ex.ErrorCode.ToString());
                    _ErrorMessageBase.AppendLine(" Number :" + ex.Number.ToString());
                    _ErrorMessageBase.AppendLine(ex.Message);
                }
                catch (Exception ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append("خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(ex.Message);
                }
                finally
                {
                    objCon.Close();
                    // A SqlParameter can belong to only one collection at a time, so the reused
                    // objects are detached here; otherwise the next AddRange with the same array
                    // would throw.
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    objCon.Close();
                }
            }

            // Runs after the using block, reading outputs from the parameter objects once the
            // connection is closed; it does nothing after an exception.
            SetParamOutput(_Params);

            // Position becomes the index that BindingSource.Find returns for the Sn column.
            if (_Sn != 0 && _bsBase != null && (iBitsetting & 2) == 0)
            {
                _bsBase.Position = _bsBase.Find("Sn", _Sn);
            }
        }

        /// <summary>
        /// Runs a non-query procedure with the update set, or with the dynamic set when
        /// useDaynamicParam is true, then copies the outputs back. A null dynamic set makes
        /// AddRange throw inside the try, and that is reported as error 1000000.
        /// </summary>
        protected void UpdateData(Boolean useDaynamicParam, String StoreProcedure)
        {
            SqlParameter[] _Params = (useDaynamicParam) ? ParamsDaynamic : ParamsUpdate;

            ResetOutPutParam(_Params);

            using (SqlConnection objCon = new SqlConnection(cVariable.ConnectionString.ToString()))
            {
                SqlCommand cmd = new SqlCommand();

                try
                {
                    objCon.Open();

                    cmd.CommandTimeout = 999999;
                    cmd.Connection = objCon;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = StoreProcedure;
                    cmd.Parameters.AddRange(_Params);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append((objCon.State != ConnectionState.Open) ? (cVariable.ConnectionType == 1) ? "ارتباط اینترنتی در درسترس نمی باشد" : "خطا در اتصال به سرور داخلی" : "خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(" Error Code :" + ex.ErrorCode.ToString());
                    _ErrorMessageBase.AppendLine(" Number :" + ex.Number.ToString());
                    _ErrorMessageBase.AppendLine(ex.Message);
                }
                catch (Exception ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append("خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(ex.Message);
                }
                finally
                {
                    objCon.Close();
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    objCon.Close();
                }
            }

            SetParamOutput(_Params);
        }

        protected void GetDataRecord(Object Sn, String StoreProcedure)
        {
            dicCurrData.Clear();

            using (SqlConnection objCon = new SqlConnection(cVariable.ConnectionString.ToString()))
            {
                SqlCommand cmd = new SqlCommand();

                try
                {
                    objCon.Open();
                    cmd.Connection = objCon;
                    cmd.CommandText = StoreProcedure;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Clear();
                    // No CommandTimeout is set here, so the provider default applies.
                    cmd.Parameters.AddWithValue("@Sn", Sn);

                    using (var readers = cmd.ExecuteReader())
                    {
                        if (readers.Read())
                        {
                            // The dictionary is replaced, not filled; a repeated column name makes
                            // ToDictionary throw, and the general catch reports it.
                            dicCurrData = Enumerable.Range(0, readers.FieldCount).ToDictionary(i => readers.GetName(i), i => readers.GetValue(i));
                        }
                    }
                }
                catch (SqlException ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append((objCon.State != ConnectionState.Open) ? (cVariable.ConnectionType == 1) ? "ارتباط اینترنتی در درسترس نمی باشد" : "خطا در اتصال به سرور داخلی" : "خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(" Error Code :" + ex.ErrorCode.ToString());
                    _ErrorMessageBase.AppendLine(" Number :" + ex.Number.ToString());
                    _ErrorMessageBase.AppendLine(ex.Message);
                }
                catch (Exception ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append("خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(ex.Message);
                }
                finally
                {
                    cmd.Dispose();
                    objCon.Close();
                }
            }
        }
       
        /// <summary>
        /// Returns the first column of the first row from a procedure run with the dynamic set, if
        /// one exists. DefaultValue comes back when no row is returned or an exception was caught.
        /// The error fields are not reset first, and output parameters are not read back.
        /// </summary>
        public Object ReturnScalar(string StoreProcedure, Object DefaultValue)
        {
            Object Result = DefaultValue;

            using (SqlConnection objCon = new SqlConnection(cVariable.ConnectionString.ToString()))
            {
                SqlCommand cmd = new SqlCommand();

                try
                {
                    objCon.Open();

                    cmd.CommandTimeout = 999999;
                    cmd.Connection = objCon;
                    cmd.CommandText = StoreProcedure;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Clear();

                    if (ParamsDaynamic != null && ParamsDaynamic.Count() != 0)
                    {
                        cmd.Parameters.AddRange(ParamsDaynamic);
                    }

                    Result = cmd.ExecuteScalar();
                }

                catch (SqlException ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append((objCon.State != ConnectionState.Open) ? (cVariable.ConnectionType == 1) ? "ارتباط اینترنتی در درسترس نمی باشد" : "خطا در اتصال به سرور داخلی" : "خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(" Error Code :" + ex.ErrorCode.ToString());
                    _ErrorMessageBase.AppendLine(" Number :" + ex.Number.ToString());
                    _ErrorMessageBase.AppendLine(ex.Message);
                }

                catch (Exception ex)
                {
                    _ErrorNumber = 1000000;

                    _ErrorMessage.Append("خطا در اجرای دستورات");
                    _ErrorMessageBase.AppendLine(" Error In Call " + StoreProcedure);
                    _ErrorMessageBase.AppendLine(ex.Message);
                }

                finally
                {
                    objCon.Close();
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    objCon.Close();
                }
            }

            // ExecuteScalar yields null only for an empty result; a SQL NULL comes back as
            // DBNull.Value and is returned as it is.
            return Result == null ? DefaultValue : Result;
        }
    }
}
