/*
 * Holds a new username and a new password with its confirmation.
 */
namespace BrimeMex.Models
{
    public class ResetUsernamePasswordBindingModel
    {
        public string NewPassword { get; set; }

        public string ConfirmPassword { get; set; }

        public string NewUsername { get; set; }
    }
}
