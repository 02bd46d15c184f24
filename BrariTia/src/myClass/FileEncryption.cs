using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BrariTia.myClass
{
    /// <summary>
    /// Encryption of the settings and cache files. Layout: a format byte (2; files of the older
    /// form carry 1), a 16-byte IV, the AES-256-CBC cipher text and a 32-byte HMAC-SHA256 over
    /// all that precedes it. The keys are derived from this machine and user, so a copied file
    /// does not open elsewhere.
    /// </summary>
    public static class FileEncryption
    {
        private const byte Version = 2;
        private static readonly Lazy<byte[]> Keys = new Lazy<byte[]>(() =>
        {
            byte[] salt = Encoding.UTF8.GetBytes("BrariTia.FileEncryption");
            using (var kdf = new Rfc2898DeriveBytes(Environment.MachineName + "|" + Environment.UserName, salt, 10000))
                return kdf.GetBytes(64);
        });

        public static byte[] Encrypt(string plainText)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Keys.Value.Take(32).ToArray();
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(plainText ?? "");
                byte[] cipher;
                using (var enc = aes.CreateEncryptor())
                    cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                var body = new MemoryStream();
                body.WriteByte(Version);
                body.Write(aes.IV, 0, aes.IV.Length);
                body.Write(cipher, 0, cipher.Length);
                byte[] mac;
                using (var hmac = new HMACSHA256(Keys.Value.Skip(32).ToArray()))
                    mac = hmac.ComputeHash(body.ToArray());
                body.Write(mac, 0, mac.Length);
                return body.ToArray();
            }
        }

        /// <summary>Throws CryptographicException when the file was altered or made elsewhere.</summary>
        public static string Decrypt(byte[] data)
        {
            if (data == null || data.Length < 1 + 16 + 16 + 32 || (data[0] != Version && data[0] != 1))
                throw new CryptographicException("Not an encrypted file");
            int macAt = data.Length - 32;
            using (var hmac = new HMACSHA256(Keys.Value.Skip(32).ToArray()))
            {
                byte[] mac = hmac.ComputeHash(data, 0, macAt);
                if (!mac.SequenceEqual(data.Skip(macAt)))
                    throw new CryptographicException("HMAC verification failed");
            }
            using (var aes = Aes.Create())
            {
                aes.Key = Keys.Value.Take(32).ToArray();
                aes.IV = data.Skip(1).Take(16).ToArray();
                using (var dec = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 17, macAt - 17));
            }
        }
    }
}
