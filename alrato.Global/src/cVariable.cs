/*
 * Holds process-wide state as public static fields of one class, so all code reading or writing
 * them shares the same values without passing them around. Apart from these declarations nothing
 * here assigns the fields, so they stay at their defaults until other code sets them. The list,
 * dictionary, dataset and builders are created once when the class initializes, so any holder of
 * one of them sees changes made through it.
 */
using System.Text;
using System.Collections.Generic;
using System.Drawing;

namespace alrato.Global
{
    public static class cVariable
    {
        #region Compatible with VFP
        public static string MAC;
        public static string sComputerName;
        public static string sNameCompany;
        public static string sVersion;
        public static string UserPW;
        public static string UserName;
        public static string sNameUser;


        public static Image Logo;
        public static Image CEOsSignature;
        public static Image CompanySeal;
        public static string IDTax;
        public static string PrivateKey;
        public static string IntermediaryView;

        public static string PrivateKeyPath;
        public static string CertificatePath;
        #endregion

        #region Settings S ✓

        /// <summary>
        /// The struct has only static properties, so every AppFont value sees the same two settings
        /// and an instance carries no data of its own.
        /// </summary>
        public struct AppFont
        {
            public static string GridName { get; set; }
            public static float GridSize { get; set; }
        }

        /// <summary>
        /// Starts empty, and appSkin properties are init-only, so an entry cannot change after it
        /// is added; changing one means storing a new object.
        /// </summary>
        public static List<appSkin> listappSkin = new List<appSkin>();
        /// <summary>
        /// Uses the default string comparer, so keys that differ only in letter case are separate
        /// entries, and Add with a key already present throws.
        /// </summary>
        public static Dictionary<string, long> dicDataCash = new Dictionary<string, long>();

        public static dsGlobal dsGlobal = new dsGlobal();


        public static int commandTimeoutApi = 9999999;
        public static int commandTimeout = 9999999;
        public static byte iPlatformRun = 0;

        public static int iBitSettingApp = 0;
        public static short IDCompany = 0;

        public static bool bActiveFactorOtherData = false;
        public static bool bFactorAddDesc = false;//افزودن توضیحات روی فاکتور فروش

        public static byte iBitOptionCompany = 0;
        public static byte iTypePayFactor = 0;
        public static byte iTypeDefaultRange = 0;
        public static short SnUser = 0;

        public static short iTypeSDK = 0;

        public static byte iBitUser = 0;
        /// <summary>
        /// This builder is shared, so appending without clearing it first adds to whatever text it
        /// already holds.
        /// </summary>
        public static StringBuilder ConnectionString = new StringBuilder();
        public static byte ConnectionType = 0;//0==Local,1==Server

        public static StringBuilder sCurrDay = new StringBuilder();
        public static long iDateNow = 0L;
        public static StringBuilder sDateNow = new StringBuilder();
        public static StringBuilder sDateNowLTR = new StringBuilder();
        public static byte iCurrSeason = 0;
        public static byte iCurrMonth = 0;

        public static byte IDSystem = 0;
        #endregion



        public static int SnLogin = 0;




        public static string BaseUrl = "https://tp.tax.gov.ir/req/api";


        public static bool bActiveSalesContract = false;
        public static byte iTypeNumbering = 0;
    }
}
