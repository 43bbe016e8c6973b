/*
 * Deserializes the whole response text directly as a JSON array of facility managers, with no
 * wrapping object.
 */
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class ManagerListResult : IResult
    {
        public IEnumerable<FacilityManager> Managers;

        public void Populate(string result)
        {
            Managers = Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<FacilityManager>>(result);
        }
    }
}
