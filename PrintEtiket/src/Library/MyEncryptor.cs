/*
 * Derives a fixed TripleDES key from a text key and turns strings into Base64 ciphertext and back;
 * Decrypt reverses Encrypt only when both objects were built from the same key text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PrintEtiket
{
    /// <summary>
    /// Encrypts the Setting.ini values: TripleDES (ECB, PKCS7) under the MD5 of the key, as Base64.
    /// </summary>
    public class MyEncryptor
    {
        private readonly byte[] _key;

        public MyEncryptor(string key)
        {
            // MD5 yields 16 bytes, which TripleDES accepts as a two-part key.
            using (var md5 = MD5.Create())
                _key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
        }

        private ICryptoTransform Transform(bool encrypt)
        {
            // ECB takes no IV, so the Base64 text alone is enough to decrypt.
            var des = new TripleDESCryptoServiceProvider { Key = _key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            return encrypt ? des.CreateEncryptor() : des.CreateDecryptor();
        }

        public string Encrypt(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Transform(true).TransformFinalBlock(bytes, 0, bytes.Length));
        }

        public string Decrypt(string base64)
        {
            // Surrounding whitespace is dropped first; text that isn't Base64 or wasn't encrypted
            // under this key throws.
            var bytes = Convert.FromBase64String(base64.Trim());
            return Encoding.UTF8.GetString(Transform(false).TransformFinalBlock(bytes, 0, bytes.Length));
        }
    }
}
