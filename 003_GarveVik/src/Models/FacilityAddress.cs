/*
 * Postal address of a facility, linked to it through FacilityId.
 */
namespace GarveVik.Models
{
    public class FacilityAddress
    {
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }

        public string FacilityId { get; set; }
    }
}
