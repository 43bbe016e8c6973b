/*
 * Reads roles and facility ids from a JSON object, turning each entry back into JSON text and
 * deserializing it as a string list. "roles" must be present, while a missing "facilityIds" key
 * gives an empty list instead of an error.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class UserInfo : IResult
    {
        public IEnumerable<string> Roles { get; set; }
        public IEnumerable<string> Facilities { get; set; }

        public void Populate(string result)
        {
            var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(result);
            Roles = JsonConvert.DeserializeObject<IEnumerable<string>>(res["roles"].ToString());

            if (!res.ContainsKey("facilityIds"))
                Facilities = Enumerable.Empty<string>();
            else
                Facilities = JsonConvert.DeserializeObject<IEnumerable<string>>(res["facilityIds"].ToString());
        }
    }
}
