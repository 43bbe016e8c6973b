/*
 * Phone number of a facility, linked to it through FacilityId.
 */
namespace GarveVik.Models
{
    public class FacilityPhone
    {
        public string FacilityId { get; set; }
        public string PhoneNumber { get; set; }
    }
}
