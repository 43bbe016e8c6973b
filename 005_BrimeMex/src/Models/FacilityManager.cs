/*
 * Holds a manager's email address and id, plus a password with its confirmation.
 */
namespace BrimeMex.Models
{
    public class FacilityManager
    {
        public FacilityManager()
        {
        }

        public string EmailAddress { get; set; }
        public string ManagerId { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
