/*
 * Holds a facility's postal address fields and the id of the facility it belongs to.
 */
namespace BrimeMex.Models
{
    public class FacilityAddress
    {
        public FacilityAddress()
        {
        }

        public string Address { get; set; }

        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string FacilityId { get; set; }
    }
}
