/*
 * One test builds a facility database with a default access system named Lobby. It adds two
 * credentials, one assigned to a tenant, a directory code, a tenant in the system's only group,
 * and two transactions. It then checks the rows each report gives. A loop applies one filter at a
 * time to the credential report and checks that a single credential remains.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using MileNo.Providers;
using MileNo.ViewModels.Reports;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using Xunit;

namespace MileNo.Tests
{
    /// <summary>
    /// Reports tab: each report's rows on known data, through the report instructions' GetReport
    /// where the report view model loads without WPF, else through ReportProvider or, where that
    /// builds a WPF-bound view model (tenant, directory code insert), the repository under it.
    /// </summary>
    public class ReportJobTests
    {
        [Fact]
        public void Reports_GiveTheRowsOfKnownData_AndFiltersNarrowThem()
        {
            // Starting the session runs the JobSession setup, the local store and locator, before
            // any provider code.
            JobSession.Start();
            var path = TestDatabases.NewFacilityDatabase();
            var connection = DatabaseHelper.JetConnectionString(path);
            // The default access system brings four doors, four relays, two schedules,
            // deactivation days of "30" and a single tenant group, as the later asserts rely on.
            var unitKey = new AccessSystemProvider { DatabasePath = path }.CreateDefaultAccessSystem("Lobby", "RUwyMDAw");
            var bank = new CredentialBankRepository(connection);
            // The returned RID is stored as the tenant's CredentialID1 below; credential 151 stays
            // unassigned.
            var assigned = bank.CreateNewCredentialBank(new CredentialBank { UnitKey = unitKey, CredentialType = 1, PINNo = 150, FacilityCode = 12 });
            bank.CreateNewCredentialBank(new CredentialBank { UnitKey = unitKey, CredentialType = 2, PINNo = 151 });
            var codes = new DirectoryCodeRepository(connection);
            var code = new DirectoryCodes { UnitKey = int.Parse(unitKey), DirectoryCode = 7, PhoneNumber = "5550100", Active = true, Modified = 1 };
            // Save fills in code.RID, which the tenant's DirectoryCode refers to.
            codes.Save(code);
            var groupRid = new TenantGroupRepository(connection).GetGroups(unitKey).Single().RID;
            new TenantRepository(connection).SaveTenant(new Tenant { UnitKey = unitKey, LastName = "Doe", FirstName = "Jane", GroupID = groupRid, CredentialID1 = assigned.ToString(), DirectoryCode = code.RID.ToString(), Resident = "0", LastModifiedDate = DateTime.Now.ToString() });
            using (var sqlite = new SQLiteConnection("Data Source=" + path))
            {
                sqlite.Open();
                // Row RID 1 is the later date, so the report's Roe-then-Doe order shows it sorts
                // by date and time, not by RID.
                new SQLiteCommand("insert into UnitTransaction (UnitKey, TransDate, TransTime, TransName, RID) values (" + unitKey + ", '2024-05-02', '10:00:00', 'Doe', 1), (" + unitKey + ", '2024-05-01', '09:00:00', 'Roe', 2)", sqlite).ExecuteNonQuery();
            }
            var provider = new ReportProvider(connection);

            var unit = provider.GetUnitReportByUnitId(unitKey);
            Assert.Equal(("Lobby", 4, 4, 2, "30"), (unit.UnitName, unit.Doors.Count(), unit.Relays.Count(), unit.Schedules.Count(), unit.Settings.DeactivationDays));
            var credentials = (CredentialReportViewModel)new CredentialReportInstructionsViewModel().GetReport(path, unitKey);
            Assert.Equal(new[] { "150", "151" }, credentials.Credentials.Select(c => c.PINNO).ToArray());
            // AssignedTo starts with the last name, then the first name.
            Assert.StartsWith("Doe Jane", credentials.Credentials.First().AssignedTo);
            var transactions = (TransactionReportViewModel)new TransactionReportInstructionsViewModel().GetReport(path, unitKey);
            Assert.Equal(new[] { "Roe", "Doe" }, transactions.Transactions.Select(t => t.TransName).ToArray());
            var directory = (DirectoryCodeReportViewModel)new DirectoryCodeReportInstructionsViewModel().GetReport(path, unitKey);
            // Directory code 7 appears as "007", zero-padded to three digits.
            Assert.Equal(new[] { ("007", "5550100") }, directory.DirectoryCodes.Select(d => (d.DirectoryCode, d.PhoneNumber)).ToArray());
            Assert.Equal(new short?[] { 7 }, codes.GetInsertDirectoryCodes(unitKey).Select(d => d.DirectoryCode).ToArray());
            Assert.Equal("Car Type", provider.GetTenantSelectionFields().Single(f => f.FieldName == "Tenants.UserDefined1").FieldNameDisplay);

            // Filters as the user picks them: a number above 150; a tenant name, which leaves out the unassigned.
            foreach (var (field, operatorText, value, expected) in new[] {
                (new ReportFilterField("Credential Number", "PINNo", "@pNo", ReportFilterOperator.NumericOperators()), "is greater than", "150", "151"),
                (new ReportFilterField("Assigned To", "TRIM(LastName & ' ' & FirstName & ' ' & MiddleInitial)", "@tenantName", ReportFilterOperator.StringOperators()), "begins with", "Doe", "150") })
            {
                // "is greater than 150" leaves only 151. "begins with Doe" leaves only 150,
                // because the unassigned credential has no tenant name to match.
                var instructions = new CredentialReportInstructionsViewModel { SelectedFilterField1 = field };
                instructions.SelectedFilterField1.SelectedOperator = instructions.SelectedFilterField1.Operators.Single(o => o.OperatorText == operatorText);
                instructions.SelectedFilterField1.ConditionValue1 = value;
                Assert.Equal(expected, ((CredentialReportViewModel)instructions.GetReport(path, unitKey)).Credentials.Single().PINNO);
            }
        }
    }
}
