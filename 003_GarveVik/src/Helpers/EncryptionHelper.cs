/*
 * Round-trips text through Windows DPAPI under the current user's scope: Protect turns the text's
 * UTF-8 bytes into protected Base64, and Unprotect reverses both steps.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GarveVik.Helpers
{
    internal class EncryptionHelper
    {
        private static readonly byte[] _entropy = { 0, 0, 0, 0, 0 };

        public static string Protect(string str)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(str);
            string protected64Bytes = Convert.ToBase64String(ProtectedData.Protect(plainTextBytes, _entropy, DataProtectionScope.CurrentUser));

            return protected64Bytes;
        }

        public static string Unprotect(string str)
        {
            // Input must be Base64 made by Protect for the same Windows user with the same entropy
            // array, or decoding or unprotection throws.
            byte[] entryptedBytes = Convert.FromBase64String(str);
            string plainText = Encoding.UTF8.GetString(ProtectedData.Unprotect(entryptedBytes, _entropy, DataProtectionScope.CurrentUser));

            return plainText;
        }
    }
}
