/*
 * Describes one stored tenant image file, with its location, backup date and owning facility guid.
 */
using System;

namespace BrimeMex.Models
{
    public class TenantImage
    {
        public int Id { get; set; }
        public string Location { get; set; }

        public string FileName { get; set; }

        public DateTime BackupDate { get; set; }

        public Guid FacilityGuid { get; set; }
    }
}
