/*
 * Holds sign-up input: email, password with confirmation, and a guid installer code.
 */
using System;

namespace BrimeMex.Models
{
    public class RegistrationModel
    {
        public RegistrationModel()
        {

        }

        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public Guid InstallerCode { get; set; }
    }
}
