/*
 * Holds a password reset request keyed by a reset guid, with confirmation.
 */
using System;

namespace BrimeMex.Models
{
    public class ResetPasswordBindingModel
    {
        public Guid ResetGuid { get; set; }

        public string NewPassword { get; set; }

        public string ConfirmPassword { get; set; }
    }
}
