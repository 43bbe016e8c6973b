/*
 * Reads and writes facility rows in a SQLite database through Insight.Database, assembling each
 * facility with its address, phone and manager ids.
 */
using System.Collections.Generic;
using System.Linq;
using Insight.Database;
using RalviTo.LocalData;
using RalviTo.Model;
using RalviTo.Repo.Interfaces;

namespace RalviTo.Repo
{
    public class FacilityRepository : BaseSqlLiteRepository, IFacilityRepository
    {
        public FacilityRepository(string dbPath): base(dbPath)
        {
            // Registers the Insight.Database SQLite provider when the repository is built, before
            // any query runs.
            SqlInsightDbProvider.RegisterProvider();
        }

        public IEnumerable<Facility> GetFacilities()
        {
            var facilites = Database.QuerySql<Facility>("SELECT * FROM Facilities");
            var facilityAddresses = Database.QuerySql<FacilityAddress>("SELECT * FROM FacilityAddress");
            var facilityPhones = Database.QuerySql<FacilityPhone>("SELECT * FROM FacilityPhone");
            // Address and phone tables are read once and matched in memory, while manager links
            // are queried once per facility.
            foreach (var facility in facilites)
            {
                // A facility without an address row gets an empty FacilityAddress instead of null,
                // and only the first matching row is used.
                facility.Address = facilityAddresses.FirstOrDefault(a => a.FacilityId == facility.FacilityId) ?? new FacilityAddress();
                facility.Phone = facilityPhones.FirstOrDefault(p => p.FacilityId == facility.FacilityId) ?? new FacilityPhone();
                var managerFacilities = Database.QuerySql<ManagerFacility>("SELECT * FROM ManagerFacilities WHERE FacilityId = @FacilityId", new { facility.FacilityId });
                facility.ManagerIds = from m in managerFacilities
                                      select m.ManagerId;
            }
            return facilites;
        }

        public void UpdateFacility(Facility facility)
        {
            // Only name and path change; address and phone rows are left as they are.
            Database.ExecuteSql("Update Facilities set FacilityName = @FacilityName, DatabasePath = @DatabasePath Where FacilityId = @FacilityId", facility);
        }

        public void AddFacility(Facility facility)
        {
            Database.ExecuteSql("Insert into facilities values (@FacilityGuid, @FacilityName, @DatabasePath,0)", facility);
            // Runs as a separate statement after the facility insert, binding its values from the
            // address object.
            Database.ExecuteSql("Insert into facilityAddress values (@FacilityGuid, @Address, @Address2, @City, @State, @PostalCode)",facility.Address);
        }
    }
}
