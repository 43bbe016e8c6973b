/*
 * Pairs a manager identifier with a facility identifier, both held as strings.
 */
namespace RalviTo.Model
{
    public class ManagerFacility
    {
        public string ManagerId { get; set; }
        public string FacilityId { get; set; }
    }
}
