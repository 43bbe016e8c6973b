using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GarveVik.Helpers
{
    public static class StringExtenstions
    {
        /// <summary>
        /// Null, empty or non-numeric text gives null; out-of-range values also give null instead
        /// of throwing.
        /// </summary>
        public static int? ToNullableInt(this string s)
        {
            int i;
            if (int.TryParse(s, out i)) return i;
            return null;
        }

        public static short? ToNullableShort(this string s)
        {
            short i;
            if (short.TryParse(s, out i)) return i;
            return null;
        }

        /// <summary>
        /// The enum check happens at run time because C# 5 cannot constrain T to Enum.
        /// </summary>
        public static T AsEnum<T>(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value", "AsEnum: Missing string value");
            }

            Type type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException("AsEnum: Type must be Enum");
            }

            // Matching is case-sensitive, and an unknown name throws ArgumentException.
            return (T)Enum.Parse(type, value);
        }

        /// <summary>
        /// Encodes a string
        /// </summary>
        /// <param name="s">String to be encoded.</param>
        /// <returns>Encoded string.</returns>
        public static string Base64Encode(this string s)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;

            // Create UTFEncoding object.
            System.Text.UTF8Encoding utf8Encoding = new System.Text.UTF8Encoding();

            // Create a byte array containing the
            // range of values in which a byte can appear.
            byte[] xlateToTable = utf8Encoding.GetBytes("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/");

            // Local variables.
            byte[] newString = null;
            byte[] byteSource = null;
            long count = 0;
            int i = 0;
            long index = 0;
            long offset = 0;
            int secondOffset = 0;

            // Initialize local variables.
            byteSource = utf8Encoding.GetBytes(s);
            offset = byteSource.Length;
            // Pads the source to a multiple of 3 with zero bytes; for example, 4 bytes become 6.
            Array.Resize(ref byteSource, (((byteSource.Length - 1) / 3) * 3) + 2 + 1);
            // Output space is 4 characters per group of 3; for example, 6 bytes give 8 slots.
            Array.Resize(ref newString, (((byteSource.Length - 1) / 3) * 4) + 3 + 1);

            // Encode every 3 bytes as 4, as defined
            // in RFC2045.
            for (count = 0; count <= byteSource.Length - 3; count += 3)
            {
                newString[index] = xlateToTable[byteSource[count] / 4];
                index += 1;
                newString[index] = xlateToTable[(((byteSource[count] & 3) << 4) | (byteSource[count + 1] / 16))];
                index += 1;
                newString[index] = xlateToTable[(((byteSource[count + 1] & 15) << 2) | (byteSource[count + 2] / 64))];
                index += 1;
                newString[index] = xlateToTable[(byteSource[count + 2] & 63)];
                index += 1;
            }

            // Do padding with '='
            secondOffset = 1;
            // count is now the padded length, so count minus the UTF-8 byte length gives the
            // number of '=' characters.
            for (i = 1; i <= Math.Abs(count - offset); i++)
            {
                newString[newString.Length - secondOffset] = 61;
                secondOffset += 1;
            }

            // Unused zero slots are dropped before the bytes are turned back into a string.
            var sNew = utf8Encoding.GetString(newString.Where(c => c != 0).ToArray());

            // Return encoded string.
            return sNew;
        }

        /// <summary>
        /// Decodes a string
        /// </summary>
        /// <param name="theString">String to be decoded.</param>
        /// <returns>Decoded string.</returns>
        public static string Base64Decode(this string theString)
        {
            // The input is read in groups of 4 characters, so its length must be a multiple of 4
            // and at least 2.
            if (string.IsNullOrEmpty(theString)) return string.Empty;
            // Create UTFEncoding object.
            Encoding utf8Encoding = new System.Text.UTF8Encoding();

            // Create byte arrays containing the string to
            // be decoded and the range of values in which 
            // a byte can appear.
            byte[] byteSource = utf8Encoding.GetBytes(theString);
            byte[] byteDest = null;
            int i = 0;
            int index = 0;
            int len = 0;
            byte[] xlateFromTable = new byte[256];
            byte[] xlateToTable = utf8Encoding.GetBytes("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/");

            // Initialize all elements of the xlate table
            // to 64 (a non-sense value).
            for (i = 0; i <= 255; i++)
            {
                // Characters outside the alphabet, including '=', map to 64, which the decoding
                // loop treats as data rather than skipping.
                xlateFromTable[i] = 64;
            }

            // Create encoding table.
            for (i = 0; i <= 63; i++)
            {
                xlateFromTable[xlateToTable[i]] = Convert.ToByte(i);
            }

            // Correlate every four bytes with one
            // complete character. 
            len = theString.Length;
            // For example, 8 characters give 6 bytes before the padding is trimmed.
            Array.Resize(ref byteDest, (len / 4) * 3);
            for (i = 0; i <= byteSource.GetUpperBound(0); i += 4)
            {
                Int32 character = ((xlateFromTable[byteSource[i]]) * 4) | (((xlateFromTable[byteSource[i + 1]]) / 16));
                byteDest[index] = Convert.ToByte(character);
                index += 1;

                character = (((xlateFromTable[byteSource[i + 1]]) & 15) * 16) | ((xlateFromTable[byteSource[i + 2]]) / 4);
                byteDest[index] = Convert.ToByte(character);
                index += 1;

                character = ((xlateFromTable[byteSource[i + 2]]) & 3) * 64 | xlateFromTable[byteSource[i + 3]];
                byteDest[index] = Convert.ToByte(character);
                index += 1;
            }

            // Adjust the length of the byte
            // array byteDest according to the padding.
            if (byteSource[len - 2] == 61)
            {
                index = 2;
            }
            else if (byteSource[len - 1] == 61)
            {
                index = 1;
            }
            else
            {
                index = 0;
            }

            // Removes one byte for each '='; any zero bytes left over are then dropped.
            Array.Resize(ref byteDest, byteDest.GetUpperBound(0) - index + 1);
            // Get the decoded string.
            var sNew = utf8Encoding.GetString(byteDest.Where(c => c != 0).ToArray());

            return sNew;
        }

        /// <summary>
        /// Entries that are not integers are silently skipped. For example, "1, x,3" gives [1,3],
        /// because int.TryParse allows surrounding spaces.
        /// </summary>
        public static List<int> GetIntegerListFromCsv(this string input)
        {
            var list = new List<int>();
            if (!string.IsNullOrEmpty(input) && input.Trim().Length > 0)
            {
                var values = input.Split(',');
                int i;
                foreach (var value in values)
                {
                    if (int.TryParse(value, out i))
                    {
                        list.Add(i);
                    }
                }
            }
            return list;
        }
    }
}
