using BrariTia.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BrariTia.myClass
{
    /// <summary>
    /// Files of the program under Program.pathFile: settings and caches encrypted
    /// (FileEncryption), plain text files, the POS transaction log and the backups.
    /// </summary>
    public static class FilesHelper
    {
        private static readonly SemaphoreSlim _fileLock = new SemaphoreSlim(1, 1);

        internal static string FoodMakerClmsPath => Path.Combine(Program.pathFile, Program.cachePath, "food_makers.json");
        internal static string PosTransactionsPath => Path.Combine(Program.pathFile, Program.cachePath, "pos_transactions.json");
        internal static string ApisCachePath => Path.Combine(Program.pathFile, Program.cachePath, "apis");
        internal static string BackupPath => Path.Combine(Program.pathFile, "backup");

        /// <summary>The file's text; "" when it is missing or cannot be decrypted.</summary>
        public static string ReadEncryptedFile(string path)
        {
            try
            {
                if (!File.Exists(path)) return "";
                byte[] data = File.ReadAllBytes(path);
                return data.Length == 0 ? "" : FileEncryption.Decrypt(data);
            }
            catch (CryptographicException ex)
            {
                Helper.saveLog("ReadEncryptedFile: " + Path.GetFileName(path), TypeExceptionless.EXCEPTION, ex);
                return "";
            }
        }

        public static async Task WriteEncryptedFileAsync(string path, string content)
        {
            await _fileLock.WaitAsync();
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, FileEncryption.Encrypt(content));
            }
            finally { _fileLock.Release(); }
        }

        /// <summary>
        /// Adds a "key":{...} entry to a file that holds the entries of one JSON object without
        /// its braces (the offline order queue).
        /// </summary>
        public static void AppendJsonToEncryptedFile(string path, string keyValueJson)
        {
            _fileLock.Wait();
            try
            {
                string current = File.Exists(path) ? ReadEncryptedFile(path) : "";
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, FileEncryption.Encrypt(string.IsNullOrWhiteSpace(current) ? keyValueJson : current + "," + keyValueJson));
            }
            finally { _fileLock.Release(); }
        }

        public static string ReadTextFile(string path) => File.Exists(path) ? File.ReadAllText(path) : "";

        public static async Task WriteTextFileAsync(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var writer = new StreamWriter(path, false, Encoding.UTF8))
                await writer.WriteAsync(text);
        }

        /// <summary>Removes the order from the offline queue and returns it; null when it is not there.</summary>
        public static async Task<OfflineOrder> getOfflineJsonAndDelete(string idOfJson)
        {
            string path = Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath);
            var orders = Helper.DeserializeFromJson<Dictionary<string, OfflineOrderBody>>("{" + ReadEncryptedFile(path) + "}");
            if (orders == null || !orders.TryGetValue(idOfJson, out OfflineOrderBody body)) return null;
            orders.Remove(idOfJson);
            string json = Helper.SerializeToJson(orders);
            await WriteEncryptedFileAsync(path, json.Substring(1, json.Length - 2));
            return new OfflineOrder { orderInfo = body, files = new List<string>() };
        }

        public static void SaveFoodMakerClms(List<FoodMakerInfo> foodMakers)
        {
            Helper.SafeExecuteAsync(() => WriteEncryptedFileAsync(FoodMakerClmsPath, Helper.SerializeToJson(foodMakers ?? new List<FoodMakerInfo>())), "SaveFoodMakerClms");
        }

        /// <summary>Deletes the cached secretary panel APIs so the next download fetches them anew.</summary>
        public static void ClearApisCache()
        {
            if (Directory.Exists(ApisCachePath)) Directory.Delete(ApisCachePath, true);
            Program.RnadSetting.time_get_secretary_apis = 0;
        }

        /// <summary>
        /// Copies the cache files to a backup folder named by today's date, once a day (the
        /// data-recovery buttons restore them); the five newest days are kept.
        /// </summary>
        public static void BackupCacheOncePerDay()
        {
            string today = Path.Combine(BackupPath, DateTime.Now.ToString("yyyy-MM-dd"));
            if (Directory.Exists(today)) return;
            Directory.CreateDirectory(today);
            foreach (string file in Directory.GetFiles(Path.Combine(Program.pathFile, Program.cachePath)))
                File.Copy(file, Path.Combine(today, Path.GetFileName(file)));
            foreach (var old in GetAllBackupFolders().Skip(5)) old.Delete(true);
        }

        /// <summary>Backup folders (named by date), newest first.</summary>
        public static List<DirectoryInfo> GetAllBackupFolders()
        {
            var dir = new DirectoryInfo(BackupPath);
            return dir.Exists ? dir.GetDirectories().OrderByDescending(d => d.Name).ToList() : new List<DirectoryInfo>();
        }

        #region POS transactions
        public static List<PosTransactionRecord> LoadPosTransactions() =>
            Helper.DeserializeFromJson<List<PosTransactionRecord>>(ReadEncryptedFile(PosTransactionsPath)) ?? new List<PosTransactionRecord>();

        public static List<PosTransactionRecord> GetUnsentPosTransactions() => LoadPosTransactions().Where(t => !t.sentToServer).ToList();

        public static Task AddPosTransactionAsync(PosTransactionRecord record) => UpdatePosTransactionsAsync(list => list.Add(record));

        /// <summary>The record is found as the grid finds it: order code, date and time.</summary>
        public static Task MarkPosTransactionAsSentAsync(PosTransactionRecord record) => UpdatePosTransactionsAsync(list =>
        {
            foreach (var t in list.Where(t => t.orderCode == record.orderCode && t.date == record.date && t.time == record.time))
                t.sentToServer = true;
        });

        /// <summary>Drops sent transactions older than the given number of days.</summary>
        public static Task CleanupOldPosTransactionsAsync(int days) =>
            UpdatePosTransactionsAsync(list => list.RemoveAll(t => t.sentToServer && t.createdAt < DateTime.Now.AddDays(-days)));

        private static readonly SemaphoreSlim PosTransactionsLock = new SemaphoreSlim(1, 1);

        /// <summary>One change at a time: the route's saves and Main's start-up clean-up and resend overlap.</summary>
        private static async Task UpdatePosTransactionsAsync(Action<List<PosTransactionRecord>> change)
        {
            await PosTransactionsLock.WaitAsync();
            try
            {
                var list = LoadPosTransactions();
                change(list);
                await WriteEncryptedFileAsync(PosTransactionsPath, Helper.SerializeToJson(list));
            }
            finally { PosTransactionsLock.Release(); }
        }
        #endregion
    }
}
