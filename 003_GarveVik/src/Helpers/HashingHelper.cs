/*
 * Produces a SHA-1 digest of text, encoded first with Encoding.Default, as a string of the
 * digest's byte values.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace GarveVik.Helpers
{
    public static class HashingHelper
    {
        public static string GetSHA1Hash(string data)
        {
            SHA1 sha1            = System.Security.Cryptography.SHA1.Create();
            byte[] hashData      = sha1.ComputeHash(Encoding.Default.GetBytes(data));
            StringBuilder Return = new StringBuilder();

            for (int i = 0; i < hashData.Length; i++)
            {
                // Each byte is written as its plain decimal number with no padding or separator,
                // so bytes 5 and 171 give "5171".
                Return.Append(hashData[i].ToString());
            }

            return Return.ToString();
        }
    }
}
