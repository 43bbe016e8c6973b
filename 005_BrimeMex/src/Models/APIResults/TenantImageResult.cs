/*
 * Deserializes the whole response text directly as a JSON array of tenant images, with no wrapping
 * object.
 */
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class TenantImageResult : IResult
    {
        public IEnumerable<TenantImage> Images;

        public void Populate(string result)
        {
            Images = Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<TenantImage>>(result);
        }
    }
}
