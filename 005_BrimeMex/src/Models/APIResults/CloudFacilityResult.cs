/*
 * Deserializes the whole response text directly as a JSON array of facilities, with no wrapping
 * object.
 */
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class CloudFacilityResult : IResult
    {
        public IEnumerable<Facility> CloudFacilities { get; set; }

        public void Populate(string result)
        {
            CloudFacilities = Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<Facility>>(result);
        }
    }
}
