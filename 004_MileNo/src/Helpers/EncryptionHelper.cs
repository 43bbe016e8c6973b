/*
 * Wraps Windows DPAPI: Protect encrypts a string's UTF-8 bytes for the current Windows user and
 * returns Base64, and Unprotect reverses it. Both must use the same entropy bytes and run as the
 * same user, or ProtectedData.Unprotect throws.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MileNo.Helpers
{
    internal class EncryptionHelper
    {
        static readonly byte[] _entropy = { 0x00, 0x00, 0x00, 0x00, 0x00 };



        public static string Protect(string str)
        {

            byte[] stringBytes = Encoding.UTF8.GetBytes(str);
            string base64 = Convert.ToBase64String(ProtectedData.Protect(stringBytes, _entropy, DataProtectionScope.CurrentUser));
            return base64;
        }

        public static string Unprotect(string str)
        {
            byte[] encryptedBytes = Convert.FromBase64String(str);
            string decryptedString = Encoding.UTF8.GetString(ProtectedData.Unprotect(encryptedBytes, _entropy, DataProtectionScope.CurrentUser));
            return decryptedString;
        }

    }
}
