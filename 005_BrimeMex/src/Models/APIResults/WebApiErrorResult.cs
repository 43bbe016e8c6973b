/*
 * Copies the "error" and "error_description" entries of a JSON error response into internal
 * fields; both keys must be present or the dictionary indexer throws KeyNotFoundException.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class WebApiErrorResult : IResult
    {
        internal string error { get; set; }

        internal string error_description { get; set; }

        public void Populate(string result)
        {
            var res = JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            error = res["error"];
            error_description = res["error_description"];
        }
    }
}
