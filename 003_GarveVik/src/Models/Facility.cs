/*
 * Core facility model that ties address, phone, managers and backup blobs together, and judges
 * whether a local file is newer than the latest backup. The constructor creates Address and Phone
 * so mapping code can copy into them directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GarveVik.Models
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
        /// Parsed on every read, so FacilityId must hold a Guid string or the Guid constructor
        /// throws.
        /// </summary>
        public Guid FacilityGuid
        {
            get
            {
                return new Guid(FacilityId);
            }
        }
        public string FacilityName { get; set; }
        public string DatabasePath { get; set; }
        public string ManagerId { get; set; }

        public FacilityAddress Address { get; set; }
        public FacilityPhone Phone { get; set; }

        public bool Offline { get; set; }
        public IEnumerable<BackUpBlob> BackUpBlobs { get; set; }
        public IEnumerable<FacilityManager> Managers { get; set; }
        private FacilityManager _manager;

        public FacilityManager Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        /// <summary>
        /// The backup with the latest local time; null when no backups are set or the list is
        /// empty.
        /// </summary>
        public BackUpBlob MostRecentBackup
        {
            get
            {
                if (this.BackUpBlobs == null)
                {
                    return null;
                }
                return BackUpBlobs.OrderByDescending(b => b.LocalBackUpDate)
                    .FirstOrDefault();
            }
        }

        public bool IsMostRecent(string localFilePath)
        {
            if (this.MostRecentBackup == null)
            {
                return true;
            }
            // With no backup any file counts as most recent; otherwise its local last write time
            // must not be earlier than the newest backup's.
            return File.GetLastWriteTime(localFilePath) >= this.MostRecentBackup.LocalBackUpDate;
        }
    }
}
