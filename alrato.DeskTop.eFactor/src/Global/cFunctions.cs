using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json.Linq;

namespace alrato.DeskTop.Global
{
    public static class cFunctions
    {
        private static readonly PersianCalendar persianCalendar = new PersianCalendar();

        public static void devSplashShow(string sCaption)
        {
            SplashScreenManager.ShowForm(typeof(DevExpress.XtraWaitForm.ProgressForm));
            SplashScreenManager.Default.SetWaitFormCaption(sCaption);
        }

        public static void devSplashClose()
        {
            SplashScreenManager.CloseForm(false);
        }

        /// <summary>
        /// Checks the Jalali date typed in sender. iType 5 (on leaving the edit) completes a short
        /// entry from today (d, m/d) and writes it back as yyyy/mm/dd; iType 1 (before a save) refuses
        /// an invalid date, or one outside iDateMin..iDateMax when they are given, with a message and
        /// the focus on the edit. Returns 0 when the date is valid.
        /// </summary>
        public static int ChecksDate(object sender, string sDate, byte iType, int iDateMin = 0, int iDateMax = 0)
        {
            string[] parts = (sDate ?? string.Empty).Trim().Split('/');
            string[] today = alrato.Global.cVariable.sCurrDay.ToString().Split('/');
            if (parts.Length < 3 && today.Length == 3 && parts.All(p => p.Length > 0 && p.All(char.IsDigit)))
                parts = today.Take(3 - parts.Length).Concat(parts).ToArray();
            int iDate = string.Join("/", parts).ConvertsDateToiDateSafe();
            if (iDate != 0 && sender is TextEdit edit)
                edit.Text = alrato.Global.cFunctions.ConvertiDateTosDate(iDate.ToString(), false);
            if (iType != 1)
                return iDate == 0 ? 1 : 0;
            string sError = iDate == 0 ? "تاریخ وارد شده صحیح نمی باشد" : (iDateMin != 0 && iDate < iDateMin) || (iDateMax != 0 && iDate > iDateMax) ? "تاریخ خارج از محدوده مجاز است" : string.Empty;
            if (sError == string.Empty)
                return 0;
            cDevMessageBox.Show((byte)TypeMessage.Error, 0, sError, sDate, string.Empty, true);
            (sender as Control)?.Focus();
            return 1;
        }

        private static int ConvertsDateToiDateSafe(this string sDate) => alrato.Global.cFunctions.ConvertsDateToiDate(sDate);

        /// <summary>
        /// Puts the first and last day of a range of year iYear in the two edits: iTypeRange 0 the
        /// season iIndex (0..3, 4 the whole year), 1 the month iIndex (0..11).
        /// </summary>
        public static void SetRangeDate(byte iTypeRange, byte iIndex, short iYear, TextEdit EditDateMin, TextEdit EditDateMax)
        {
            int iMonthMin = iTypeRange == 1 ? iIndex + 1 : iIndex >= 4 ? 1 : iIndex * 3 + 1;
            int iMonthMax = iTypeRange == 1 ? iIndex + 1 : iIndex >= 4 ? 12 : iIndex * 3 + 3;
            EditDateMin.Text = string.Format("{0:0000}/{1:00}/01", iYear, iMonthMin);
            EditDateMax.Text = string.Format("{0:0000}/{1:00}/{2:00}", iYear, iMonthMax, persianCalendar.GetDaysInMonth(iYear, iMonthMax));
        }

        /// <summary>
        /// The text of the edit named sName anywhere on the form; empty when there is none.
        /// </summary>
        public static string devTextEditGetString(XtraForm fm, string sName)
        {
            Control ctrl = fm.Controls.Find(sName, true).FirstOrDefault();
            return ctrl == null ? string.Empty : ctrl.Text;
        }

        public static bool IsJsonValid(string sJson)
        {
            if (string.IsNullOrWhiteSpace(sJson))
                return false;
            try
            {
                JToken.Parse(sJson);
                return true;
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the grid's visible rows and columns to an .xlsx file the user picks.
        /// </summary>
        public static void ExportToExcel(GridView view)
        {
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = "Export.xlsx" })
            {
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                view.ExportToXlsx(sfd.FileName);
            }
        }

        /// <summary>
        /// Replaces the grid's columns with those of dsGlobal.dtGridColumns with this ID, in iOrder;
        /// iTypeFormat 1 shows the value digit-grouped.
        /// </summary>
        public static void AddColumnToGrid(int ID, GridView view)
        {
            view.Columns.Clear();
            int i = 0;
            foreach (DataRow dr in alrato.Global.cVariable.dsGlobal.dtGridColumns.Select("ID=" + ID.ToString(), "iOrder ASC"))
            {
                GridColumn col = view.Columns.AddField(dr["sField"].ToString());
                col.Caption = dr["sCaption"].ToString();
                col.VisibleIndex = i++;
                if (dr["iTypeFormat"].ToString() == "1")
                {
                    col.DisplayFormat.FormatType = FormatType.Numeric;
                    col.DisplayFormat.FormatString = "N0";
                }
            }
        }

        public static void SaveInSettingIni(string Section, string Key, string Value) => alrato.DeskTop.eFactor.cFunctions.SaveInSettingIni(Section, Key, Value);

        private static clIniFile SettingIni() => new clIniFile(Application.StartupPath.ToString() + "\\Files\\Settings.ini");

        /// <summary>
        /// Reads Files\Settings.ini before login: the connection ([Connection] ConnectionString,
        /// ConnectionType), the grid font and the app's options ([App] FontName, FontSize,
        /// iBitSettingApp, iTypeSDK), and today's date. True (stop the program) when no connection is set.
        /// </summary>
        public static bool RunBeforLogin()
        {
            clIniFile obIni = SettingIni();
            string sConnection = obIni.Read("ConnectionString", "Connection");
            if (sConnection == string.Empty)
            {
                cDevMessageBox.Show((byte)TypeMessage.Error, 0, "تنظیمات اتصال به بانک اطلاعاتی پیدا نشد", "Files\\Settings.ini", string.Empty, true);
                return true;
            }
            alrato.Global.cVariable.ConnectionString.Clear().Append(sConnection);
            byte.TryParse(obIni.Read("ConnectionType", "Connection"), out alrato.Global.cVariable.ConnectionType);
            alrato.Global.cVariable.AppFont.GridName = obIni.KeyExists("FontName", "App") ? obIni.Read("FontName", "App") : "Tahoma";
            alrato.Global.cVariable.AppFont.GridSize = float.TryParse(obIni.Read("FontSize", "App"), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 9f;
            int.TryParse(obIni.Read("iBitSettingApp", "App"), out alrato.Global.cVariable.iBitSettingApp);
            short.TryParse(obIni.Read("iTypeSDK", "App"), out alrato.Global.cVariable.iTypeSDK);

            DateTime d = DateTime.Now;
            alrato.Global.cVariable.iDateNow = (persianCalendar.GetYear(d) * 10000L + persianCalendar.GetMonth(d) * 100 + persianCalendar.GetDayOfMonth(d)) * 1000000L + d.Hour * 10000 + d.Minute * 100 + d.Second;
            alrato.Global.cVariable.sDateNow.Clear().Append(alrato.Global.cFunctions.ConvertiDateTosDate(alrato.Global.cVariable.iDateNow.ToString(), false));
            alrato.Global.cVariable.sDateNowLTR.Clear().Append(alrato.Global.cFunctions.ConvertiDateTosDate(alrato.Global.cVariable.iDateNow.ToString(), true));
            alrato.Global.cVariable.sCurrDay.Clear().Append(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 10));
            SetCurrMonth();
            return false;
        }

        /// <summary>
        /// After login the date is the server's (each call's iDateRunQuery): the current month and
        /// season follow it.
        /// </summary>
        public static void RunAfterLogin()
        {
            SetCurrMonth();
        }

        private static void SetCurrMonth()
        {
            alrato.Global.cVariable.iCurrMonth = Convert.ToByte(alrato.Global.cVariable.sCurrDay.ToString().Substring(5, 2));
            alrato.Global.cVariable.iCurrSeason = (byte)((alrato.Global.cVariable.iCurrMonth - 1) / 3 + 1);
        }

        /// <summary>
        /// Reads the errors and warnings of an inquiry's detail (JSON with "error"/"warning" lists of
        /// code and message, possibly under "data") into t (sType, code, message). True when the
        /// invoice is accepted: no error other than those in cVariable.ListSpecificErrors.
        /// </summary>
        public static bool InvoiceinquiryProcessMessage(string sDetail, DataTable t)
        {
            t.Reset();
            t.Columns.Add("sType");
            t.Columns.Add("code");
            t.Columns.Add("message");
            if (!IsJsonValid(sDetail))
                return true;
            JToken root = JToken.Parse(sDetail);
            JToken data = root is JObject o && o["data"] is JObject d ? d : root;
            foreach (string sType in new[] { "error", "warning" })
                foreach (JToken item in data[sType] as JArray ?? new JArray())
                    t.Rows.Add(sType, (string)item["code"], (string)item["message"]);
            return !t.AsEnumerable().Any(r => r["sType"].ToString() == "error" && !cVariable.ListSpecificErrors.Contains(r["code"].ToString()));
        }

        /// <summary>
        /// The rows of a LINQ query as a DataTable with a column per property (nullable types as
        /// their underlying type).
        /// </summary>
        public static DataTable LINQResultToDataTable<T>(this IEnumerable<T> items)
        {
            DataTable dt = new DataTable();
            var props = typeof(T).GetProperties();
            foreach (var p in props)
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T item in items)
                dt.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            return dt;
        }

        /// <summary>
        /// Replaces the empty cells of every row with their type's default: 0, false or an empty text.
        /// </summary>
        public static void DatatableSetDefaultIsNull(this DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
                foreach (DataColumn col in dt.Columns)
                    if (dr[col] == DBNull.Value)
                        dr[col] = col.DataType == typeof(string) ? string.Empty : Activator.CreateInstance(col.DataType);
        }

        public static void AppendLine(this MemoEdit memo, string sLine)
        {
            memo.Text = memo.Text + sLine + Environment.NewLine;
        }
    }
}
