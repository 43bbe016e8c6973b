/*
 * Plain record for one stored backup blob, tying a dated, numbered backup with its storage
 * location and numeric type to a facility by guid and name.
 */
using System;

namespace BrimeMex.Models
{
    public class BackUpBlobs
    {
        public int BackUpBlobId { get; set; }
        public string BlobName { get; set; }
        public DateTime BackUpDate { get; set; }
        public int BackUpNumber { get; set; }
        public Guid FacilityGuid { get; set; }

        public string FacilityName { get; set; }

        public string Location { get; set; }
        
        public int BackupType { get; set; }
    }
}
