/*
 * Describes a facility with its address, phone, backups and managers; the constructor creates
 * empty address and phone objects so both start non-null.
 */
using System;
using System.Collections.Generic;

namespace BrimeMex.Models
{
    public class Facility
    {
        public Facility()
        {
            Address = new FacilityAddress();
            Phone = new FacilityPhone();
        }

        public string FacilityId { get; set; }
        /// <summary>
        /// Parses FacilityId on every read, so a null id or one not in guid format throws here.
        /// </summary>
        public Guid FacilityGuid => new Guid(FacilityId);
        public string FacilityName { get; set; }
        public string DatabasePath { get; set; }
        public bool Offline { get; set; }
        public string ManagerId { get; set; }
        public FacilityAddress Address { get; set; }
        public FacilityPhone Phone { get; set; }
        public IEnumerable<BackUpBlobs> BackUps { get; set; }
        public IEnumerable<FacilityManager> ManagerFacility { get; set; }
    }
}
