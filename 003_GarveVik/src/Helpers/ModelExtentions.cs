/*
 * Converts facility records between three models: the GarveVik core model, the BrimeMex backup
 * model and the RalviTo local model. Each facility conversion first copies matching properties
 * with ValueInjecter's InjectFrom, then copies Address and Phone in a separate step, and rebuilds
 * manager links by hand, since these are manager objects in the core model, a ManagerFacility list
 * in the backup model and a list of ids in the local model.
 */
using System.Linq;
using BrimeMex.Models;
using RalviTo.Model;
using System.Collections.Generic;
using Omu.ValueInjecter;

namespace GarveVik.Helpers
{
    public static class ModelExtentions
    {
        public static BrimeMex.Models.Facility ToBackupFacility(this GarveVik.Models.Facility facility)
        {
            BrimeMex.Models.Facility buFacility = new BrimeMex.Models.Facility();
            // InjectFrom copies only properties whose names and types match, so nested objects and
            // manager lists are handled below.
            buFacility.InjectFrom(facility);

            // A null Managers list leaves ManagerFacility as the new object set it; an empty one
            // gives an empty list.
            if (facility.Managers != null)
            {
                var managers = new List<BrimeMex.Models.FacilityManager>();
                foreach (var m in facility.Managers)
                {
                    BrimeMex.Models.FacilityManager mana = new BrimeMex.Models.FacilityManager();
                    mana.InjectFrom(m);
                    managers.Add(mana);
                }
                buFacility.ManagerFacility = managers;
            }
            // Writes into the backup object's own Address and Phone, so a new BrimeMex Facility
            // must already hold both.
            buFacility.Address.InjectFrom(facility.Address);
            buFacility.Phone.InjectFrom(facility.Phone);
            return buFacility;
        }

        public static BrimeMex.Models.Facility ToBackupFacility(this RalviTo.Model.Facility facility)
        {
            BrimeMex.Models.Facility buFacility = new BrimeMex.Models.Facility();
            buFacility.InjectFrom(facility);

            if (facility.ManagerIds != null)
            {
                var managers = new List<BrimeMex.Models.FacilityManager>();
                foreach (var mId in facility.ManagerIds)
                {
                    // The local model holds only ids, so each backup manager gets just ManagerId
                    // and other fields keep their defaults.
                    managers.Add(new BrimeMex.Models.FacilityManager
                                     {
                                         ManagerId = mId
                                     });
                }
                buFacility.ManagerFacility = managers;
            }
            buFacility.Address.InjectFrom(facility.Address);
            buFacility.Phone.InjectFrom(facility.Phone);
            return buFacility;
        }

        public static RalviTo.Model.Facility ToLocalFacility(this GarveVik.Models.Facility facility)
        {
            var localFacility = new RalviTo.Model.Facility();
            localFacility.InjectFrom(facility);
            if (facility.Managers != null)
            { 
                // Keeps only each manager's id, with order and duplicates as they are.
                localFacility.ManagerIds = facility.Managers.Select(m => m.ManagerId).ToList();
            }
            localFacility.Address.InjectFrom(facility.Address);
            localFacility.Phone.InjectFrom(facility.Phone);
            return localFacility;
        }
        
        public static GarveVik.Models.Facility ToCoreFacility(this BrimeMex.Models.Facility buFacility)
        {
            var facility = new GarveVik.Models.Facility();
            facility.InjectFrom(buFacility);
            // A null backup Address or Phone is replaced by an empty one, so the objects made by
            // the core constructor stay non-null.
            facility.Address.InjectFrom(buFacility.Address ?? new BrimeMex.Models.FacilityAddress());
            facility.Phone.InjectFrom(buFacility.Phone ?? new BrimeMex.Models.FacilityPhone());
            // Each backup entry becomes a core BackUpBlob through ToCoreBlob.
            facility.BackUpBlobs = buFacility.BackUps.Select(b => b.ToCoreBlob()).ToList();
            // A null ManagerFacility gives an empty sequence rather than null, so Managers can be
            // enumerated directly.
            facility.Managers = buFacility.ManagerFacility == null ? 
                Enumerable.Empty<Models.FacilityManager>() : 
                buFacility.ManagerFacility.Select(m => m.ToCoreFacilityManager()).ToList();
            return facility;
        }

        public static GarveVik.Models.FacilityManager ToCoreFacilityManager(this BrimeMex.Models.FacilityManager buManager)
        {
            var famanager = new Models.FacilityManager();
            famanager.InjectFrom(buManager);
            return famanager;
        }

        public static GarveVik.Models.Facility ToFacility(this RalviTo.Model.Facility localFacility)
        {
            var facility = new GarveVik.Models.Facility();
            facility.InjectFrom(localFacility);
            if (localFacility.ManagerIds != null)
            {
                var managers = new List<Models.FacilityManager>();
                foreach (var mId in localFacility.ManagerIds)
                {
                    // Every id stored locally comes back as a checked manager, so it shows as
                    // selected; only ManagerId is set.
                    managers.Add(new Models.FacilityManager
                    {
                        ManagerId = mId,
                        IsChecked = true
                    });

                }
                facility.Managers = managers;
            }

            facility.Address.InjectFrom(localFacility.Address);
            facility.Phone.InjectFrom(localFacility.Phone);

            return facility;
        }


        public static GarveVik.Models.BackUpBlob ToCoreBlob(this BrimeMex.Models.BackUpBlobs buBackup)
        {
            var blob = new GarveVik.Models.BackUpBlob();
            blob.InjectFrom(buBackup);
            return blob;
        }
    }
}
