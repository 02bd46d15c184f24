/*
 * Passes the session values straight through to alrato.Global.cVariable, so setting one here
 * changes the shared global value, and keeps one clCmn instance for the program. FillParameterSP
 * needs the global connection string to be set first. It reads the parameter catalogue once and
 * swaps it into dtParameters as a whole.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace alrato.DeskTop.DataLayer
{
    /// <summary>
    /// The data layer's view of the session (kept in alrato.Global.cVariable) and the catalogue of
    /// stored-procedure parameters that clDataModule builds its commands from.
    /// </summary>
    public static class cVariable
    {
        /// <summary>
        /// One row per procedure parameter: sName, sParameter, sType (a SqlDbType name), isOutput,
        /// iPrecision, Scale, iSize, iOrder.
        /// </summary>
        public static DataTable dtParameters = new DataTable();

        /// <summary>
        /// One loader shared across the program for reading common tables.
        /// </summary>
        public static clCmn obCmn = new clCmn();

        public static byte IDSystem { get => Global.cVariable.IDSystem; set => Global.cVariable.IDSystem = value; }
        public static short SnUser { get => Global.cVariable.SnUser; set => Global.cVariable.SnUser = value; }
        public static byte iBitUser { get => Global.cVariable.iBitUser; set => Global.cVariable.iBitUser = value; }
        public static short IDCompany { get => Global.cVariable.IDCompany; set => Global.cVariable.IDCompany = value; }
        public static string MAC { get => Global.cVariable.MAC; set => Global.cVariable.MAC = value; }
        public static string sVersion { get => Global.cVariable.sVersion; set => Global.cVariable.sVersion = value; }
        public static int SnLogin { get => Global.cVariable.SnLogin; set => Global.cVariable.SnLogin = value; }
        /// <summary>
        /// These return Global's own StringBuilder instances without a setter, so a caller that
        /// edits one changes the shared value.
        /// </summary>
        public static StringBuilder ConnectionString => Global.cVariable.ConnectionString;
        public static byte ConnectionType { get => Global.cVariable.ConnectionType; set => Global.cVariable.ConnectionType = value; }
        public static long iDateNow { get => Global.cVariable.iDateNow; set => Global.cVariable.iDateNow = value; }
        public static StringBuilder sDateNow => Global.cVariable.sDateNow;
        public static StringBuilder sCurrDay => Global.cVariable.sCurrDay;
        public static StringBuilder sDateNowLTR => Global.cVariable.sDateNowLTR;

        /// <summary>
        /// Loads the parameters of every stored procedure from the database's catalogue into
        /// dtParameters. Returns (true, message, detail) when the database cannot be read.
        /// </summary>
        public static (bool, string, string) FillParameterSP()
        {
            // Numeric is mapped to Decimal and sysname to NVarChar so that sType reads as a
            // SqlDbType name. nvarchar and nchar lengths are halved from bytes to characters, so
            // max_length 100 gives iSize 50, while -1 (max) stays -1. Rows come grouped by
            // procedure, in parameter order.
            const string sQuery =
                "SELECT p.name AS sName, pa.name AS sParameter, " +
                "CASE t.name WHEN 'numeric' THEN 'Decimal' WHEN 'sysname' THEN 'NVarChar' ELSE t.name END AS sType, " +
                "pa.is_output AS isOutput, pa.precision AS iPrecision, pa.scale AS Scale, " +
                "CAST(CASE WHEN t.name IN ('nvarchar', 'nchar') AND pa.max_length > 0 THEN pa.max_length / 2 ELSE pa.max_length END AS smallint) AS iSize, " +
                "pa.parameter_id AS iOrder " +
                "FROM sys.procedures p INNER JOIN sys.parameters pa ON pa.object_id = p.object_id " +
                "INNER JOIN sys.types t ON t.user_type_id = pa.user_type_id " +
                "ORDER BY p.name, pa.parameter_id";
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(ConnectionString.ToString()))
                using (SqlCommand sqlCommand = new SqlCommand(sQuery, sqlConnection))
                {
                    sqlConnection.Open();
                    DataTable dt = new DataTable();
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                        dt.Load(reader);
                    // The table is assigned only after the load completes, so a failing query
                    // leaves the earlier dtParameters in place.
                    dtParameters = dt;
                }
                // The first item is an error flag, and false comes with an empty message and
                // detail.
                return (false, string.Empty, string.Empty);
            }
            catch (Exception ex)
            {
                // The fixed text is the message shown to the user, and ex.Message goes out as the
                // detail.
                return (true, "خطا در بارگذاری پارامترهای رویه ها", ex.Message);
            }
        }
    }
}
