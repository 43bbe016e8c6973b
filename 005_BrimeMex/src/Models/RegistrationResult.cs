/*
 * Holds a registration reply's message, error list and per-field errors; Populate always throws
 * NotSupportedException, so this type cannot be filled from response text.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using BrimeMex.Models.Interfaces;

namespace BrimeMex.Models
{
    public class RegistrationResult : IResult
    {
        public string Message;
        public IEnumerable<string> ErrorList;
        public Dictionary<string, string[]> ModelState;

        public void Populate(string result)
        {
            throw new NotSupportedException();
        }
    }
}
