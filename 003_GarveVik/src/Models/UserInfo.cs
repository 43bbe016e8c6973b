/*
 * Lists of role and facility strings for a user.
 */
using System.Collections.Generic;
namespace GarveVik.Models
{
    public class UserInfo
    {
        public IEnumerable<string> Roles { get; set; }
        public IEnumerable<string> Facilities { get; set; }
    }

}
