/*
 * Reads the response as a JSON object of string values and keeps only its "access_token" entry as
 * Token; a missing key throws KeyNotFoundException.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models.APIResults
{
    public class TokenResult : IResult
    {
        public string Token { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }


        public void Populate(string result)
        {
            var res = JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            Token = res["access_token"];
        }
    }
}
