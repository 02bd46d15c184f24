using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace alrato.Global
{
    public static class cFunctions
    {
        private static readonly PersianCalendar persianCalendar = new PersianCalendar();

        /// <summary>
        /// Jalali date text (yyyy/mm/dd) to the int yyyymmdd the database keeps; 0 when the text
        /// is not a valid Jalali date.
        /// </summary>
        public static int ConvertsDateToiDate(this string sDate)
        {
            string[] parts = (sDate ?? string.Empty).Trim().Split('/', '-');
            if (parts.Length != 3 || !int.TryParse(parts[0], out int y) || !int.TryParse(parts[1], out int m) || !int.TryParse(parts[2], out int d))
                return 0;
            try
            {
                persianCalendar.ToDateTime(y, m, d, 0, 0, 0, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }
            return y * 10000 + m * 100 + d;
        }

        /// <summary>
        /// int date yyyymmdd (or yyyymmddHHmm[ss]) to yyyy/mm/dd[ HH:mm[:ss]]; bLTR wraps the text in
        /// a left-to-right embedding for right-to-left surroundings.
        /// </summary>
        public static string ConvertiDateTosDate(string iDate, bool bLTR)
        {
            iDate = (iDate ?? string.Empty).Trim();
            if (iDate.Length < 8 || !iDate.All(char.IsDigit))
                return string.Empty;
            string s = iDate.Substring(0, 4) + "/" + iDate.Substring(4, 2) + "/" + iDate.Substring(6, 2);
            if (iDate.Length >= 12)
                s += " " + iDate.Substring(8, 2) + ":" + iDate.Substring(10, 2) + (iDate.Length >= 14 ? ":" + iDate.Substring(12, 2) : string.Empty);
            return bLTR ? "\u202A" + s + "\u202C" : s;
        }

        public static Image GetImage(object oImage)
        {
            if (!(oImage is byte[] bytes) || bytes.Length == 0)
                return null;
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// Machine values the session needs before login; true would stop the program.
        /// </summary>
        public static bool RunBeforLogin()
        {
            cVariable.sComputerName = Environment.MachineName;
            cVariable.MAC = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a != string.Empty) ?? string.Empty;
            return false;
        }

        /// <summary>
        /// The stored form of a password: SHA-256 of its UTF-16 text, Base64.
        /// </summary>
        public static string EncryptString(string sText)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.Unicode.GetBytes(sText ?? string.Empty)));
        }

        /// <summary>
        /// The older stored form of a password (MD5), converted by Sys_UserPWConvert at login.
        /// </summary>
        public static string EncryptStringOld(string sText)
        {
            using (MD5 md5 = MD5.Create())
                return Convert.ToBase64String(md5.ComputeHash(Encoding.Unicode.GetBytes(sText ?? string.Empty)));
        }

        public static string DigitGrouping(object oValue)
        {
            if (ValueIsNull(oValue) || !decimal.TryParse(oValue.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal d))
                return oValue?.ToString() ?? string.Empty;
            return d.ToString("#,0.##########", CultureInfo.InvariantCulture);
        }

        private static readonly int[,] verhoeffD =
        {
            {0,1,2,3,4,5,6,7,8,9},{1,2,3,4,0,6,7,8,9,5},{2,3,4,0,1,7,8,9,5,6},{3,4,0,1,2,8,9,5,6,7},{4,0,1,2,3,9,5,6,7,8},
            {5,9,8,7,6,0,4,3,2,1},{6,5,9,8,7,1,0,4,3,2},{7,6,5,9,8,2,1,0,4,3},{8,7,6,5,9,3,2,1,0,4},{9,8,7,6,5,4,3,2,1,0}
        };
        private static readonly int[,] verhoeffP =
        {
            {0,1,2,3,4,5,6,7,8,9},{1,5,7,6,2,8,3,0,9,4},{5,8,0,3,7,9,6,1,4,2},{8,9,1,6,0,4,3,5,2,7},
            {9,4,5,3,1,2,7,6,8,0},{4,2,8,6,5,7,3,9,0,1},{2,7,9,3,8,0,6,4,1,5},{7,0,4,6,9,1,3,2,5,8}
        };
        private static readonly int[] verhoeffInv = { 0, 4, 3, 2, 1, 5, 6, 7, 8, 9 };

        /// <summary>
        /// Check digit of the tax ID (Verhoeff) over the digits of sNumber.
        /// </summary>
        public static int CheckSum(string sNumber)
        {
            int c = 0;
            string digits = new string((sNumber ?? string.Empty).Where(char.IsDigit).ToArray());
            for (int i = 0; i < digits.Length; i++)
                c = verhoeffD[c, verhoeffP[(i + 1) % 8, digits[digits.Length - 1 - i] - '0']];
            return verhoeffInv[c];
        }

        public static bool ValueIsNull(object oValue)
        {
            return oValue == null || oValue == DBNull.Value || oValue.ToString().Trim() == string.Empty;
        }

        /// <summary>
        /// A decimal without the trailing zeros of its fraction (12.500 → 12.5, 7.000 → 7).
        /// </summary>
        public static decimal Cutfloating(string sValue)
        {
            return decimal.Parse(sValue.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture) / 1.000000000000000000000000000000000m;
        }
    }
}
