/*
 * Reads the response as a JSON object of string values and keeps its "result" entry as Value; a
 * missing key throws KeyNotFoundException.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class StringResult : IResult
    {
        internal string error { get; set; }

        internal string error_description { get; set; }

        public string Value { get; set; }

        public void Populate(string result)
        {
            var res = JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            Value = res["result"];
        }
    }
}
