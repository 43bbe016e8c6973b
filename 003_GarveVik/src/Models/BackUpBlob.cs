/*
 * Describes one stored backup of a facility database, with its blob name, backup time, number and
 * owning facility.
 */
using System;

namespace GarveVik.Models
{
    public class BackUpBlob
    {
        public int BackUpBlobId { get; set; }
        public string BlobName { get; set; }
        public DateTime BackUpDate { get; set; }
        public int BackUpNumber { get; set; }

        public Guid FacilityGuid { get; set; }
        public string FacilityName { get; set; }
        public string Location { get; set; }

        public DateTime LocalBackUpDate
        {
            get
            {
                // BackUpDate is treated as UTC whatever its Kind, then converted to this machine's
                // local time.
                var utcTime = DateTime.SpecifyKind(BackUpDate, DateTimeKind.Utc);
                return utcTime.ToLocalTime();
            }
        }
    }
}
