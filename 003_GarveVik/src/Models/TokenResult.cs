/*
 * Result of a token request: the token, its validity period and a success flag.
 */
using System;

namespace GarveVik.Models
{
    public class TokenResult
    {
        public string Token { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Success { get; set; }
    }

}
