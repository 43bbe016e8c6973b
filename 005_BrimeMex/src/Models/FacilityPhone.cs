/*
 * Links a phone number to a facility by id.
 */
namespace BrimeMex.Models
{
    public class FacilityPhone
    {
        public FacilityPhone()
        {
        }

        public string FacilityId { get; set; }
        public string PhoneNumber { get; set; }
    }
}
