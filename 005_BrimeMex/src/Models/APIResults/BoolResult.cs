/*
 * Reads the response as a JSON object of string values and converts its "result" entry with
 * Convert.ToBoolean, so text other than true or false, in any letter case, throws FormatException.
 */
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class BoolResult : IResult
    {
        internal string error { get; set; }

        internal string error_description { get; set; }

        public bool boolResult { get; set; }

        public void Populate(string result)
        {
            var res = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(result);
            boolResult = System.Convert.ToBoolean(res["result"]);
        }
    }
}
