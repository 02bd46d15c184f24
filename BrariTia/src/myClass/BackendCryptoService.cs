/*
 * Sets up and uses an encrypted channel between this desktop client and the backend crypto API,
 * keeping all shared state in Program.RnadSetting. PerformKeyExchange runs the handshake in order:
 * it fetches the server RSA public key, generates and registers a client RSA pair, creates an AES
 * key, wraps that key with the server key and submits it, then stores the local keys in
 * DPAPI-protected form and saves the settings. AreKeysValid reports whether that stored state is
 * present and unexpired. EncryptRequest and DecryptResponse unwrap the stored AES key on each
 * call, so they depend on a completed exchange. A per-installation device id is created lazily,
 * persisted, and sent with every call.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Exceptionless;

namespace BrariTia.myClass
{
    /// <summary>
    /// Service for managing backend API encryption
    /// </summary>
    class BackendCryptoService
    {
        /// <summary>
        /// Get or create unique device ID for this desktop installation
        /// </summary>
        public static string GetOrCreateBackendDeviceId()
        {
            try
            {
                // Check if we already have a device ID saved
                if (!string.IsNullOrEmpty(Program.RnadSetting.backend_device_id))
                {
                    // Once saved, the same id is returned on each call, so key registration, AES
                    // submission and encrypted requests all send one consistent device_id.
                    return Program.RnadSetting.backend_device_id;
                }

                // Generate new device ID: desktop_<machine_name>_<guid>
                string machineName = Environment.MachineName ?? "DESKTOP";
                string guid = Guid.NewGuid().ToString();
                // Example: a machine named POS1 gives "desktop_POS1_" followed by a newly
                // generated GUID in its hyphenated 36-character form.
                string deviceId = $"desktop_{machineName}_{guid}";

                Program.RnadSetting.backend_device_id = deviceId;
                // The method is synchronous, so it blocks on the async save; this makes the id
                // persist before any request uses it.
                Helper.SaveInternalSettingsAsync(Program.RnadSetting).Wait();

                return deviceId;
            }
            catch (Exception ex)
            {
                Helper.saveLog($"BackendCrypto: Failed to generate device_id", TypeExceptionless.EXCEPTION, ex);
                // This fallback id is not stored, so the next call tries again to generate and
                // save an id rather than reusing this one.
                return $"desktop_temp_{Guid.NewGuid()}";
            }
        }

        /// <summary>
        /// Backend API base URL
        /// </summary>
        public static string CryptoApiBaseUrl
        {
            // A non-empty shop domain from settings takes precedence over Program.loginDomain.
            // Every key-exchange endpoint path is appended to this base.
            get => string.IsNullOrEmpty(Program.RnadSetting.domain) ? $"https://{Program.loginDomain}/api/desktop/crypto" : $"https://{Program.RnadSetting.domain}/api/desktop/crypto";
            set { }
        }

        /// <summary>
        /// Check if backend encryption keys are valid and not expired
        /// </summary>
        public static bool AreKeysValid()
        {
            try
            {

                // While backend encryption is switched off, this reports invalid whatever keys are
                // stored.
                if (!Program.EnableBackendEncryption)
                    return false;

                // Only the server public key and the wrapped AES key are checked here; the client
                // key fields are not.
                if (string.IsNullOrEmpty(Program.RnadSetting.server_public_key) ||
                      string.IsNullOrEmpty(Program.RnadSetting.aes_key_encrypted))
                    return false;

                // Expiry is judged from the timestamp that PerformKeyExchange writes on success,
                // together with the stored lifetime in seconds.
                if (CryptoKeyManager.AreKeysExpired(
                    Program.RnadSetting.crypto_keys_last_updated,
                    Program.RnadSetting.crypto_keys_expiry_seconds))
                    return false;

                return true;
            }
            catch (Exception)
            {
                // Any exception raised during the check counts as invalid keys.
                return false;
            }
        }

        /// <summary>
        /// PERFORM KEY EXCHANGE WITH BACKEND - MAIN INITIALIZATION
        /// </summary>
        public static async Task<bool> PerformKeyExchange()
        {
            // Each step needs the output of the step before it, so they must run in this order. A
            // failed step returns false at once, but fields already assigned stay changed in
            // memory.
            try
            {


                // Step 1: Get server public key
                var serverKeyResponse = await GetServerPublicKey();
                if (!serverKeyResponse.status)
                {
                    return false;
                }


                // server_key_id is later sent as key_id, both in the AES submission and in every
                // encrypted request.
                Program.RnadSetting.server_public_key = serverKeyResponse.public_key;
                Program.RnadSetting.server_key_id = serverKeyResponse.key_id;

                // Step 2: Generate client RSA key pair
                CryptoKeyManager.GenerateRSAKeyPair(out string clientPublicKey, out string clientPrivateKey);


                // Step 3: Register client public key with server
                var clientKeyResponse = await RegisterClientPublicKey(clientPublicKey);
                if (!clientKeyResponse.status)
                {
                    return false;
                }


                Program.RnadSetting.client_public_key = clientPublicKey;
                // The raw client private key stays only in a local variable; settings hold just
                // its DPAPI-protected form.
                Program.RnadSetting.client_private_key_encrypted = CryptoKeyManager.EncryptKeyWithDPAPI(clientPrivateKey);
                Program.RnadSetting.client_key_id = clientKeyResponse.key_id;

                // Step 4: Generate AES-256 key
                var aesKey = CryptoKeyManager.GenerateAESKey();

                // The AES key is sent to the server only after it has been wrapped with the public
                // key returned in step 1.
                var encryptedAesKey = CryptoKeyManager.EncryptAESKeyWithServerPublicKey(aesKey, serverKeyResponse.public_key);

                // Step 6: Send encrypted AES key to server
                var aesSubmitResponse = await SubmitEncryptedAESKey(encryptedAesKey);
                if (!aesSubmitResponse.status)
                {
                    return false;
                }


                // The local copy of the AES key is stored DPAPI-protected. Its timestamp starts
                // the expiry window that AreKeysValid checks.
                Program.RnadSetting.aes_key_encrypted = CryptoKeyManager.EncryptKeyWithDPAPI(aesKey);
                Program.RnadSetting.crypto_keys_last_updated = CryptoKeyManager.GetCurrentTimestamp();

                // Step 7: Persist keys locally (encrypted with DPAPI)
                await Helper.SaveInternalSettingsAsync(Program.RnadSetting);



                return true;
            }
            catch (Exception)
            {
                // Any exception, whether from key generation, a request or the save, becomes a
                // plain false with no detail for the caller.
                return false;
            }
        }

        /// <summary>
        /// Get server's RSA public key
        /// </summary>
        private static async Task<ServerPublicKeyResponse> GetServerPublicKey()
        {
            try
            {
                // Only the shop id is sent when requesting the server key.
                object data = new
                {
                    shop_id=Program.RnadSetting.shop_id

                };


                string url = $"{CryptoApiBaseUrl}/server-public-key";


                string response = await Helper.MakeRequest("POST", url, data, true);

                if (!string.IsNullOrEmpty(response))
                {
                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<ServerPublicKeyResponse>(response);


                    // A reply with status false is handled the same way as an empty or failed
                    // request, and any server message is dropped.
                    if (result != null && result.status)
                    {
                        return result;
                    }
                }

                return new ServerPublicKeyResponse { status = false };
            }
            catch (Exception)
            {
                return new ServerPublicKeyResponse { status = false };
            }
        }

        /// <summary>
        /// Register client's RSA public key with server
        /// </summary>
        private static async Task<ClientKeyResponse> RegisterClientPublicKey(string publicKey)
        {
            try
            {
                // On first use, GetOrCreateBackendDeviceId also creates the device id and saves it
                // to settings.
                object data = new
                {
                    device_id = GetOrCreateBackendDeviceId(),
                    client_public_key = publicKey,
                    shop_id = Program.RnadSetting.shop_id

                };

                string url = $"{CryptoApiBaseUrl}/key-exchange/init";


                string response = await Helper.MakeRequest("POST", url, data, true);

                if (!string.IsNullOrEmpty(response))
                {

                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<ClientKeyResponse>(response);

                    if (result != null && result.status)
                    {
                        return result;
                    }
                }

                return new ClientKeyResponse { status = false };
            }
            catch (Exception)
            {
                return new ClientKeyResponse { status = false };
            }
        }

        /// <summary>
        /// Submit AES-256 key encrypted with server's public key
        /// </summary>
        private static async Task<AESSubmitResponse> SubmitEncryptedAESKey(string encryptedAesKey)
        {
            try
            {
                // key_id links the wrapped AES key to the server key that wrapped it. The settings
                // language is sent as well.
                object data = new
                {
                    shop_id = Program.RnadSetting.shop_id,
                    device_id = GetOrCreateBackendDeviceId(),
                    key_id = Program.RnadSetting.server_key_id,
                    aes_key_encrypted = encryptedAesKey,
                    language = Program.RnadSetting.lang
                };

                string url = $"{CryptoApiBaseUrl}/session/submit-aes";


                string response = await Helper.MakeRequest("POST", url, data, true);

                if (!string.IsNullOrEmpty(response))
                {

                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<AESSubmitResponse>(response);

                    if (result != null && result.status)
                    {
                        return result;
                    }
                }

                return new AESSubmitResponse { status = false };
            }
            catch (Exception)
            {
                return new AESSubmitResponse { status = false };
            }
        }

        /// <summary>
        /// Encrypt request body with HMAC integrity check
        /// </summary>
        public static BackendEncryptedRequest EncryptRequest(string jsonPayload)
        {
            // Builds enc_data as base64 of IV, then ciphertext, then an HMAC over IV plus
            // ciphertext. DecryptResponse takes the same layout apart in reverse.
            try
            {
                // The key exchange must have succeeded first. The unwrapped base64 key serves as
                // both the AES key and the HMAC key.
                var keyB64 = CryptoKeyManager.DecryptKeyWithDPAPI(Program.RnadSetting.aes_key_encrypted);

                string ivBase64;
                var encryptedPayload = CryptoKeyManager.EncryptWithAES(jsonPayload, keyB64, out ivBase64);

                // Both parts come back base64-encoded and are decoded so they can be joined into
                // one byte buffer.
                var ivBytes = Convert.FromBase64String(ivBase64);
                var encryptedBytes = Convert.FromBase64String(encryptedPayload);

                var combined = new byte[ivBytes.Length + encryptedBytes.Length];
                Buffer.BlockCopy(ivBytes, 0, combined, 0, ivBytes.Length);
                Buffer.BlockCopy(encryptedBytes, 0, combined, ivBytes.Length, encryptedBytes.Length);

                // The MAC covers the IV as well as the ciphertext, so a change to either one fails
                // verification on the other side.
                var hmacBytes = CryptoKeyManager.GenerateHMACBytes(combined, keyB64);

                var finalBytes = new byte[combined.Length + hmacBytes.Length];
                Buffer.BlockCopy(combined, 0, finalBytes, 0, combined.Length);
                Buffer.BlockCopy(hmacBytes, 0, finalBytes, combined.Length, hmacBytes.Length);

                var finalCombined = Convert.ToBase64String(finalBytes);

                return new BackendEncryptedRequest
                {
                    shop_id = Program.RnadSetting.shop_id,
                    device_id = GetOrCreateBackendDeviceId(),
                    key_id = Program.RnadSetting.server_key_id,
                    enc_data = finalCombined
                };
            }
            catch (Exception ex)
            {
                // Every failure is wrapped as a CryptographicException, so callers have only one
                // exception type to catch.
                throw new System.Security.Cryptography.CryptographicException("خطا در رمزنگاری درخواست", ex);
            }
        }

        /// <summary>
        /// Decrypt response from backend with HMAC verification
        /// </summary>
        public static object DecryptResponse(BackendEncryptedResponse encryptedResponse)
        {
            try
            {

                var keyB64 = CryptoKeyManager.DecryptKeyWithDPAPI(Program.RnadSetting.aes_key_encrypted);

                var encryptedData = encryptedResponse.enc_data;

                var fullBytes = Convert.FromBase64String(encryptedData);

                // The minimum of 64 bytes is a 16-byte IV, a 32-byte HMAC and at least one 16-byte
                // cipher block.
                if (fullBytes.Length < 64)
                {
                    throw new System.Security.Cryptography.CryptographicException("فرمت داده رمزنگاری شده نامعتبر است");
                }

                var receivedHmac = new byte[32];
                // The last 32 bytes are taken as the HMAC, and everything before them as IV plus
                // ciphertext.
                Buffer.BlockCopy(fullBytes, fullBytes.Length - 32, receivedHmac, 0, 32);

                var cipherBytes = new byte[fullBytes.Length - 32];
                Buffer.BlockCopy(fullBytes, 0, cipherBytes, 0, cipherBytes.Length);

                // The HMAC is verified before any decryption, so a mismatch throws and nothing is
                // decrypted.
                if (!CryptoKeyManager.VerifyHMACBytes(cipherBytes, receivedHmac, keyB64))
                {
                    throw new System.Security.Cryptography.CryptographicException("امضای دیجیتال نامعتبر است - داده‌ها ممکن است دستکاری شده باشند");
                }

                // Worked example: for 96 bytes, the HMAC is bytes 64–95, cipherBytes is bytes
                // 0–63, the IV is bytes 0–15 and the payload is bytes 16–63 (48 bytes).
                var ivBytes = new byte[16];
                Buffer.BlockCopy(cipherBytes, 0, ivBytes, 0, 16);

                var payloadBytes = new byte[cipherBytes.Length - 16];
                Buffer.BlockCopy(cipherBytes, 16, payloadBytes, 0, payloadBytes.Length);

                // The parts are re-encoded because DecryptWithAES takes its inputs as base64
                // strings.
                var ivBase64 = Convert.ToBase64String(ivBytes);
                var encryptedPayload = Convert.ToBase64String(payloadBytes);

                var jsonResponse = CryptoKeyManager.DecryptWithAES(encryptedPayload, keyB64, ivBase64);

                return jsonResponse;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                // Crypto exceptions are rethrown unchanged, so the format and HMAC messages above
                // are not wrapped a second time.
                throw;
            }
            catch (Exception ex)
            {
                // Other failures, such as invalid base64 in enc_data or a null response, are
                // wrapped in one crypto exception.
                throw new System.Security.Cryptography.CryptographicException("خطا در رمزگشایی پاسخ", ex);
            }
        }
    }

    // Response/Request classes for backend encryption
    class ServerPublicKeyResponse
    {
        /// <summary>
        /// status is the only field the request helpers test. A false value makes
        /// PerformKeyExchange stop.
        /// </summary>
        public bool status { get; set; }
        public string public_key { get; set; }
        public string key_id { get; set; }
        public int shop_id { get; set; }
    }

    class ClientKeyResponse
    {
        public bool status { get; set; }
        public string message { get; set; }
        public string key_id { get; set; }
    }

    class AESSubmitResponse
    {
        public bool status { get; set; }
        public string message { get; set; }
    }
}
