using System;
using System.Linq;
using GarveVik.Enums;
using MileNo.Enums;
using MileNo.Providers;
using MileNo.ServiceModels;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using Xunit;

namespace MileNo.Tests
{
    /// <summary>
    /// Residents tab. ResidentCredentialViewModel and DirectoryCodeViewModel read unit settings
    /// from MainWindowViewModel (WPF), so saving a resident, its credentials and its directory
    /// code stops at the UI; removing and bulk-deleting credentials is ResidentsViewModel code.
    /// Those run here through the repositories they call; the checks and the
    /// deletion through CredentialBankProvider and ResidentProvider.
    /// </summary>
    public class ResidentJobTests
    {
        [Fact]
        public void Resident_CredentialsCheckedRemovedAndBulkDeleted_ThenResidentDeleted()
        {
            JobSession.Start();
            var path = TestDatabases.NewFacilityDatabase();
            var connection = DatabaseHelper.JetConnectionString(path);
            var unitKey = new AccessSystemProvider { DatabasePath = path }.CreateDefaultAccessSystem("Lobby", "RUwyMDAw");
            var credentials = new CredentialBankProvider { DatabasePath = path };
            var bank = new CredentialBankRepository(connection);
            int Card(int number) => bank.CreateNewCredentialBank(new CredentialBank { UnitKey = unitKey, CredentialType = (int)CredentialType.Standard26BitCard, PINNo = number, FacilityCode = 12 });
            var rid1 = Card(150);
            var rid2 = Card(151);
            Assert.Equal((false, true, true), (credentials.CheckPinNo(150, 0, unitKey), credentials.CheckPinNo(150, rid1, unitKey), credentials.CheckCredNumRange(160, 151, unitKey)));

            var tenants = new TenantRepository(connection);
            var groupRid = new TenantGroupRepository(connection).GetGroups(unitKey).Single().RID;
            var tenantId = tenants.SaveTenant(new Tenant { UnitKey = unitKey, LastName = "Doe", FirstName = "Jane", GroupID = groupRid, CredentialID1 = rid1.ToString(), CredentialID2 = rid2.ToString(), Resident = "0", LastModifiedDate = DateTime.Now.ToString() }).TenantID;
            Tenant Read() => tenants.GetTenants(unitKey).Single(t => t.TenantID == tenantId);

            // Remove credential 2 (RemoveCredentialFromUser): the column is named from CredentialNumber.
            tenants.ClearTenantCredential(unitKey, rid2.ToString(), "CredentialID" + (int)CredentialNumber.ResidentCredential2);
            Assert.Equal((rid1.ToString(), ""), (Read().CredentialID1, Read().CredentialID2));
            // Bulk delete of standard cards 100..200: unlink each from its resident, then delete it.
            foreach (var item in bank.GetCredentialBanks(unitKey).Where(c => c.CredentialType == (int)CredentialType.Standard26BitCard && c.PINNo >= 100 && c.PINNo <= 200).ToList())
            {
                tenants.ClearTenantCredential(unitKey, item.RID.ToString(), "CredentialID" + (int)CredentialNumber.ResidentCredential1);
                bank.DeleteCredentialBank(item);
            }
            Assert.False(credentials.CheckCredNumRange(200, 100, unitKey));
            Assert.Equal("", Read().CredentialID1);

            // A delete that fails, here on a missing database, reports its error again when retried.
            var resident = new TenantViewModel { UnitKey = unitKey, TenantID = tenantId };
            var missing = new ResidentProvider { DatabasePath = path + ".missing", UnitKey = unitKey };
            Assert.NotEmpty(missing.Delete(resident));
            Assert.NotEmpty(missing.Delete(resident));
            Assert.Empty(new ResidentProvider { DatabasePath = path, UnitKey = unitKey }.Delete(resident));
            Assert.DoesNotContain(tenants.GetTenants(unitKey), t => t.TenantID == tenantId);
        }
    }
}
