/*
 * Gathers static helpers for the invoice forms: row tax arithmetic, settings in the in-memory
 * tables and an ini file, translated phrases, access checks, hyperlink labels and the local
 * subsystem database. SetConnectionLocalSystem builds the shared cVariable.ConnectionLocal, which
 * SaveInLocalSystem and CreateTableInLocalSystem open, so it must run first. StartUpSend runs the
 * SDK start-up steps in order and stops at the first error. Some methods signal failure or denial
 * by returning true.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Data.SqlClient;
using alrato.Global;
using System;
using System.Windows.Forms;
using static alrato.DeskTop.Global.cFunctions;
using System.Linq;
using System.IO;
using System.Collections;
using System.Diagnostics;
using alrato.DeskTop.Global;
using alrato.Global.SdkNoCSR;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using System.Threading;

namespace alrato.DeskTop.eFactor
{
    internal static class cFunctions
    {
        /// <summary>
        /// Tax is set before NetPrice because NetPrice reads the new Tax. With TotalPrice 1000,
        /// FractPrice 50 and TaxPercent 9, Tax is Floor(85.5) = 85, and with the other amounts at
        /// 0, NetPrice is 1000 - 50 + 85 = 1035. The price columns are unboxed as decimal, so they
        /// must hold decimals; TaxPercent is converted and may be any numeric type.
        /// </summary>
        public static void UpdateOtherColumn(DataRowView dr)
        {
            dr["Tax"] = Math.Floor(((decimal)dr["TotalPrice"] - (decimal)dr["FractPrice"]) * Convert.ToDecimal(dr["TaxPercent"]) / 100);
            dr["NetPrice"] = (decimal)dr["TotalPrice"] - (decimal)dr["LegalDec"] - (decimal)dr["FractPrice"] + (decimal)dr["Tax"] + (decimal)dr["LegalInc"] + (decimal)dr["odam"] + (decimal)dr["olam"];
        }
        // The shared UI functions of alrato.DeskTop.Global, called through this class's name.
        public static void ExportToExcel(DevExpress.XtraGrid.Views.Grid.GridView view) => alrato.DeskTop.Global.cFunctions.ExportToExcel(view);
        public static int ChecksDate(object sender, string sDate, byte iType, int iDateMin = 0, int iDateMax = 0) => alrato.DeskTop.Global.cFunctions.ChecksDate(sender, sDate, iType, iDateMin, iDateMax);
        public static void SetRangeDate(byte iTypeRange, byte iIndex, short iYear, TextEdit EditDateMin, TextEdit EditDateMax) => alrato.DeskTop.Global.cFunctions.SetRangeDate(iTypeRange, iIndex, iYear, EditDateMin, EditDateMax);
        /// <summary>
        /// Makes sure the Files folder under the startup path exists, then writes into
        /// Files\Settings.ini. clIniFile.Write takes key, value and section, in a different order
        /// from this method's parameters.
        /// </summary>
        public static void SaveInSettingIni(string Section, string Key, string Value)
        {
            var fff = (Directory.Exists(Application.StartupPath.ToString() + "\\Files"));
            if (!fff)
                Directory.CreateDirectory(Application.StartupPath.ToString() + "\\Files");
            alrato.DeskTop.Global.clIniFile oIni = new alrato.DeskTop.Global.clIniFile(Application.StartupPath.ToString() + "\\Files\\Settings.ini");
            oIni.Write(Key, Value, Section);
        }
        /// <summary>
        /// Walks the tree depth first and yields each control after all of its own descendants. The
        /// items are untyped, so the caller casts them to Control.
        /// </summary>
        public static IEnumerable GetAllObject(this Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                foreach (Control grandChild in control.Controls.GetAllObject())
                    yield return grandChild;
                yield return control;
            }
        }
        /// <summary>
        /// Looks for a meaning at the given place, then at place 0, and finally returns the phrase
        /// itself. For example, if place 3 has no row but place 0 does, the place 0 meaning is
        /// returned.
        /// </summary>
        public static string GetTranslatorPhrase(byte _iPlace, string _sPhrase)
        {
            string sReturn = (from P in cVariable.dsBaseData.dtTranslator where (P.iPlace == _iPlace & P.sPhrase == _sPhrase) select P.Meaning).FirstOrDefault();
            if (sReturn == null)
                sReturn = (from P in cVariable.dsBaseData.dtTranslator where (P.iPlace == 0 & P.sPhrase == _sPhrase) select P.Meaning).FirstOrDefault() ?? _sPhrase;
            return sReturn;
        }
        /// <summary>
        /// Returns true when a step fails and false when all steps pass. Init, GetServerInformation
        /// and GetToken each run only when iTypeSDK is 0; otherwise iError stays 0 and only the
        /// progress text is shown. A failing step closes the splash, shows its message and help,
        /// and skips the later steps.
        /// </summary>
        public static bool StartUpSend(MemoEdit textBoxsStep)
        {

            textBoxsStep?.Clear();

            devSplashShow("راه اندازی سرویس");
            // Each of the three one-second sleeps blocks the calling thread, so a successful run
            // takes at least three seconds.
            Thread.Sleep(1000);
            byte iError = 0;
            string cErrorMessage = string.Empty;
            string cErrorHelp = string.Empty;

            if (alrato.Global.cVariable.iTypeSDK == 0)
            {
                (byte bNumberError, string cErrorMessage, string cErrorHelp) resu = alrato.Global.SdkNoCSR.cFunctions.Init();
                iError = resu.bNumberError;
                cErrorMessage = resu.cErrorMessage;
                cErrorHelp = resu.cErrorHelp;
            }
            if (iError > 0)
            {
                devSplashClose();
                cDevMessageBox.Show((byte)1, 0, cErrorMessage, cErrorHelp, "خطا", false);
                return true;
            }

            if (textBoxsStep != null)
            {
                textBoxsStep.Text = "--- راه اندازی سرویس ---";
                textBoxsStep.AppendLine("");
            }
            SplashScreenManager.Default.SetWaitFormDescription("دریافت اطلاعات از سرور عمومی");
            if (alrato.Global.cVariable.iTypeSDK == 0)
            {
                (byte bNumberError, string cErrorMessage, string cErrorHelp) resu = alrato.Global.SdkNoCSR.cFunctions.GetServerInformation();
                iError = resu.bNumberError;
                cErrorMessage = resu.cErrorMessage;
                cErrorHelp = resu.cErrorHelp;
            }
            if (iError > 0)
            {
                devSplashClose();
                cDevMessageBox.Show((byte)1, 0, cErrorMessage, cErrorHelp, "خطا", false);
                return true;
            }



            Thread.Sleep(1000);
            if (textBoxsStep != null)
                textBoxsStep.AppendLine(" 1- دریافت اطلاعات از سرور عمومی");
            SplashScreenManager.Default.SetWaitFormDescription("ارسال در خواست توکن");

            if (alrato.Global.cVariable.iTypeSDK == 0)
            {
                (byte bNumberError, string cErrorMessage, string cErrorHelp) resu = alrato.Global.SdkNoCSR.cFunctions.GetToken();
                iError = resu.bNumberError;
                cErrorMessage = resu.cErrorMessage;
                cErrorHelp = resu.cErrorHelp;
            }
            if (iError > 0)
            {
                devSplashClose();
                cDevMessageBox.Show((byte)1, 0, cErrorMessage, cErrorHelp, "خطا", false);
                return true;
            }

            SplashScreenManager.Default.SetWaitFormDescription("دریافت توکن");
            Thread.Sleep(1000);
            if (textBoxsStep != null)
                textBoxsStep.AppendLine(" 2- دریافت توکن");
            return false;
        }
        /// <summary>
        /// Takes the dtCompany row whose Sn equals IDCompany and fills ConnectionLocal from its
        /// ConnectionString template, replacing $Server, $DB, $User and $Pass. For example,
        /// Server=$Server;Database=$DB with AddressServer srv1 and DataBaseName Acc gives
        /// Server=srv1;Database=Acc. With no matching row dr is null and the indexer throws.
        /// </summary>
        public static void SetConnectionLocalSystem()
        {
            DataRow dr = cVariable.dsBaseData.dtCompany.FirstOrDefault(k => k.Sn == alrato.Global.cVariable.IDCompany);
            cVariable.ConnectionLocal.Clear();
            cVariable.ConnectionLocal.Append(dr["ConnectionString"].ToString().Replace("$Server", dr["AddressServer"].ToString())
                                                                .Replace("$DB", dr["DataBaseName"].ToString())
                                                                .Replace("$User", dr["UserName"].ToString())
                                                                .Replace("$Pass", dr["UserPassword"].ToString()));
        }
        /// <summary>
        /// One batch deletes any rows with this sNumber and iDate, then inserts a fresh row stamped
        /// with the server's current time. Any exception, including a null sNumber or sTaxID, is
        /// shown in a message box and gives false.
        /// </summary>
        public static bool SaveInLocalSystem(string sTbl, string sNumber, int iDate, string sTaxID)
        {
            bool bReturn = false;
            using (SqlConnection Conn = new SqlConnection(cVariable.ConnectionLocal.ToString()))
            using (SqlCommand Cmd = new SqlCommand())
            {
                try
                {
                    Conn.Open();
                    Cmd.Connection = Conn;
                    // A table name cannot be a parameter, so it is bracketed with any ] doubled,
                    // and a null name becomes empty. iDate is an int and is written into the text
                    // directly.
                    string sTblSafe = (sTbl ?? string.Empty).Replace("]", "]]");
                    Cmd.CommandText = " Delete From [" + sTblSafe + "] Where sNumber=@sNumber"
                        + " and iDate =" + iDate.ToString()
                        + " Insert Into ["
                        + sTblSafe + "](sNumber,iDate,sTaxID,ADDate)Values(@sNumber," + iDate.ToString() + ",@sTaxID,GETDATE())";
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@sNumber", sNumber.Trim());
                    Cmd.Parameters.AddWithValue("@sTaxID", sTaxID.Trim());
                    Cmd.ExecuteNonQuery();
                    bReturn = true;
                }
                catch (Exception ex)
                {
                    cDevMessageBox.Show((byte)1, 0, "خطا در درج در زیر سیستم", ex.Message, string.Empty, false);
                    bReturn = false;
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Acts only when exactly one row matches, and only for a control whose runtime type is
        /// exactly CheckEdit, since the full type name is compared. Type_Boolean must hold a byte,
        /// where 1 means checked.
        /// </summary>
        public static void SettingSetObject(string sName, object sender)
        {
            DataRow[] dr = cVariable.dsBaseData.dtSettingsMain.Select("sName='" + sName + "'");
            if (dr.Count() == 1)
            {
                if (sender.GetType().ToString() == "DevExpress.XtraEditors.CheckEdit")
                    ((CheckEdit)sender).Checked = ((byte)dr[0]["Type_Boolean"] == 1);
            }
        }
        /// <summary>
        /// Gives false when zero or several rows match, as well as when Type_Boolean is not 1.
        /// </summary>
        public static bool SettingGetType_Boolean(string sName)
        {
            DataRow[] dr = cVariable.dsBaseData.dtSettingsMain.Select("sName='" + sName + "'");
            return ((dr.Count() == 1) ? ((byte)dr[0]["Type_Boolean"] == 1) : false);
        }
        /// <summary>
        /// AppSetting picks dtSettingsApp instead of dtSettingsMain; an empty string comes back
        /// unless exactly one row matches.
        /// </summary>
        public static string SettingGetType_String(bool AppSetting, string sName)
        {
            DataRow[] dr = AppSetting ? cVariable.dsBaseData.dtSettingsApp.Select("sName='" + sName + "'") : cVariable.dsBaseData.dtSettingsMain.Select("sName='" + sName + "'");
            return ((dr.Count() == 1) ? dr[0]["Type_String"].ToString() : string.Empty);
        }
        /// <summary>
        /// Changes only the in-memory dtSettingsMain. A missing name gets a new row, added before
        /// sName is filled; otherwise the first match is used. Only a CheckEdit writes a value, 1
        /// or 0, so for other senders a new row keeps just its name.
        /// </summary>
        public static void SettingSave(string sName, object sender)
        {
            DataRow[] dr = cVariable.dsBaseData.dtSettingsMain.Select("sName='" + sName + "'");
            DataRow drSetting;
            if (dr.Length == 0)
            {
                drSetting = cVariable.dsBaseData.dtSettingsMain.NewRow();
                cVariable.dsBaseData.dtSettingsMain.Rows.Add(drSetting);
                drSetting["sName"] = sName;
            }
            else
                drSetting = dr[0];


            if (sender.GetType().ToString() == "DevExpress.XtraEditors.CheckEdit")
                drSetting["Type_Boolean"] = ((CheckEdit)sender).Checked ? 1 : 0;
        }
        /// <summary>
        /// Creates dbo.sTbl with the four columns SaveInLocalSystem writes, unless a user table of
        /// that name exists. Returns true also when the table was already there, and false after
        /// showing the error on any exception, including a null sTbl.
        /// </summary>
        public static bool CreateTableInLocalSystem(string sTbl)
        {
            bool bReturn = true;
            using (SqlConnection Conn = new SqlConnection(cVariable.ConnectionLocal.ToString()))
            using (SqlCommand Cmd = new SqlCommand())
            {
                try
                {
                    Conn.Open();
                    Cmd.Connection = Conn;
                    string sTblSafe = sTbl.Trim().Replace("]", "]]");
                    Cmd.CommandText = " IF  Not EXISTS(SELECT* FROM sys.objects "
                    + " WHERE object_id = OBJECT_ID(@sObject) and type in (N'U')) "
                    + " Begin "
                    + " CREATE TABLE[dbo].[" + sTblSafe + "]("
                    + "	sNumber varchar(20) NULL, iDate int NULL, sTaxID varchar(30) NULL, ADDate datetime NOT NULL"
                    + ") End";
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@sObject", "[dbo].[" + sTblSafe + "]");
                    Cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cDevMessageBox.Show((byte)1, 0, "خطا در ایجاد جدول", ex.Message, string.Empty, false);
                    bReturn = false;
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Returns true when access is denied. If any of the low three bits of iBitUser is set, the
        /// user is allowed at once: 0x04 &amp; 0x07 is 4, so false returns, while 0x08 gives 0 and
        /// goes on to the lookup. Otherwise a code with no matching iAccessLevel row in
        /// dtAccessLevelUser is denied, and the message shows only if ShowMessage is true.
        /// </summary>
        public static bool NotAllowUser(int CodeAccess, short Sn = 0, bool ShowMessage = true)
        {
            if (Sn == 0)
                Sn = alrato.Global.cVariable.SnUser;
            if ((alrato.Global.cVariable.iBitUser & 0x07) != 0)
                return false;
            var a = (cVariable.dtAccessLevelUser.Select("iAccessLevel=" + CodeAccess.ToString()).Length == 0);
            if (ShowMessage & a)
                cDevMessageBox.Show((byte)1, 0, "کاربر گرامی دسترسی  ندارید", " Code = " + CodeAccess.ToString(), "", true);
            return a;
        }
        /// <summary>
        /// Marks the link visited and opens its target through the shell, so the system's handler
        /// for that address or file type opens it.
        /// </summary>
        static void HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            ((DevExpress.XtraEditors.HyperlinkLabelControl)sender).LinkVisited = true;
            Process m_Process = new Process();
            m_Process.StartInfo.UseShellExecute = true;
            m_Process.StartInfo.FileName = e.Link;
            m_Process.Start();
        }
        /// <summary>
        /// Shows sCaption as a link to sAddress using the label's href markup. Each call attaches
        /// HyperlinkClick again, so calling it twice on one label starts the link twice per click.
        /// </summary>
        public static void SetHyperlink(HyperlinkLabelControl sender, DataRow dr)
        {
            sender.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            sender.LinkBehavior = LinkBehavior.HoverUnderline;
            sender.Text = "<href=" + dr["sAddress"].ToString() + ">" + dr["sCaption"].ToString() + "</href>";
            sender.HyperlinkClick += HyperlinkClick;
        }
    }
}
