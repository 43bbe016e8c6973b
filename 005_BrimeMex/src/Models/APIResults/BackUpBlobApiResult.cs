/*
 * Wraps a backup response as bytes by ASCII-encoding the whole response text, one byte per
 * character.
 */
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class BackUpBlobApiResult : IResult
    {
        public byte[] BackUp { get; set; }

        public void Populate(string result)
        {
            BackUp = System.Text.Encoding.ASCII.GetBytes(result);
        }
    }
}
