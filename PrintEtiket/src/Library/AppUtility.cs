using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PrintEtiket.Model;

namespace PrintEtiket.Library
{
    /// <summary>
    /// Shared helpers: Setting.ini values, the connection string, the licence check, images and
    /// Persian dates and digits.
    /// </summary>
    public static class AppUtility
    {
        private static IniFile SettingFile => new IniFile(Application.StartupPath + "\\Setting.ini");

        /// <summary>
        /// The yearly licence check: the key is the value, the days left of the active year. No
        /// serial is validated here, so it never passes.
        /// </summary>
        public static KeyValuePair<bool, int> IsSerialValid()
        {
            return new KeyValuePair<bool, int>(false, 0);
        }

        /// <summary>
        /// The accounting software set in Setting.ini ([Params] InvSoftWare, its stored number).
        /// </summary>
        public static MyEnums.InvSoftWare GetInvSoftWare()
        {
            return (MyEnums.InvSoftWare)GetIniVal("Params", "InvSoftWare", 0);
        }

        /// <summary>
        /// Builds the SQL Server connection from the encrypted [Connection] entries of Setting.ini.
        /// </summary>
        public static string GetConnectionString()
        {
            var encryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");
            var file = SettingFile;
            string Decrypt(string key)
            {
                var value = file.IniReadValue("Connection", key);
                return string.IsNullOrEmpty(value.Trim()) ? "" : encryptor.Decrypt(value);
            }
            return new SqlConnectionStringBuilder
            {
                DataSource = Decrypt("Server"),
                InitialCatalog = Decrypt("DbName"),
                UserID = Decrypt("User"),
                Password = Decrypt("Password"),
                IntegratedSecurity = false
            }.ConnectionString;
        }

        /// <summary>
        /// Reads a plain Setting.ini value; a missing, empty or unreadable one gives defaultValue.
        /// </summary>
        public static T GetIniVal<T>(string section, string key, T defaultValue)
        {
            var value = SettingFile.IniReadValue(section, key).Trim();
            if (value == "") return defaultValue;
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Scales the image to fit inside width x height, keeping its proportions.
        /// </summary>
        public static Bitmap ResizeImage(this Image image, int width, int height)
        {
            var scale = Math.Min((double)width / image.Width, (double)height / image.Height);
            var result = new Bitmap(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        public static Image ByteToImage(this byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            using (var ms = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        public static byte[] ImageToByteArray(Image image)
        {
            if (image == null) return null;
            using (var ms = new MemoryStream())
            {
                new Bitmap(image).Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The date in the Persian calendar as yyyy/MM/dd.
        /// </summary>
        public static string Convert2Persian(DateTime date)
        {
            var pc = new PersianCalendar();
            return $"{pc.GetYear(date):0000}/{pc.GetMonth(date):00}/{pc.GetDayOfMonth(date):00}";
        }

        /// <summary>
        /// Replaces Persian and Arabic-Indic digits with 0-9; null stays null.
        /// </summary>
        public static string Convert2EnNumber(this string text)
        {
            if (text == null) return null;
            var chars = text.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= '\u06F0' && chars[i] <= '\u06F9') chars[i] = (char)('0' + chars[i] - '\u06F0');
                else if (chars[i] >= '\u0660' && chars[i] <= '\u0669') chars[i] = (char)('0' + chars[i] - '\u0660');
            }
            return new string(chars);
        }
    }
}
