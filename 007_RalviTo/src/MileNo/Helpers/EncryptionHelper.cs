using System.Security.Cryptography;
using System.Text;

namespace MileNo.Helpers
{
    /// <summary>
    /// Protects strings with DPAPI for the current Windows user, so only that user on that machine
    /// can unprotect them; data round-trips through UTF-8 and base64.
    /// </summary>
    internal class EncryptionHelper
    {
        /// <summary>
        /// The same entropy bytes must be used for Protect and Unprotect.
        /// </summary>
        static readonly byte[] _entropy = { 0, 0, 0, 0, 0 };
        public static string Protect(string str)
        {
            var data = Encoding.UTF8.GetBytes(str);
            var encryptedData = System.Convert.ToBase64String(ProtectedData.Protect(data, _entropy, DataProtectionScope.CurrentUser));
            return encryptedData;
        }

        public static string Unprotect(string str)
        {
            var data = System.Convert.FromBase64String(str);
            var decrypted =  ProtectedData.Unprotect(data, _entropy,
                DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(decrypted);
        }
    }
}
