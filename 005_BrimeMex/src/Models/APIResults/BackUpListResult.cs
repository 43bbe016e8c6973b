/*
 * Reads a JSON object, takes its "result" entry as JSON text and deserializes that into backup
 * blob records; a missing "result" key throws KeyNotFoundException.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class BackUpListResult : IResult
    {
        public IEnumerable<BackUpBlobs> BackUps { get; set; }

        public void Populate(string result)
        {
            var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(result);
            BackUps = JsonConvert.DeserializeObject<IEnumerable<BackUpBlobs>>(res["result"].ToString());
        }
    }
}
