/*
 * Exercises the access repositories directly, through the Jet connection string of a facility
 * database created fresh for each test instance. The tests cover five areas: a default unit's
 * contents, rollback of a unit whose creation fails, schedule and tenant group saves with their
 * ids and error messages, tenants joined to credentials and directory codes, and credential range
 * and count checks. Each test makes its own unit through NewUnit and reads back only rows it
 * created.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using RalviTo.LocalData.Access;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using Xunit;

namespace MileNo.Tests
{
    public class AccessRepositoryTests
    {
        /// <summary>
        /// This is passed as the unit type when creating the unit, and is expected back as
        /// UnitSettings.UnitType.
        /// </summary>
        private const string DisplayUnitType = "RUwyMDAw";
        private readonly string _path = TestDatabases.NewFacilityDatabase();
        /// <summary>
        /// Built again from _path on each access; every repository in this class gets this string.
        /// </summary>
        private string Connection => DatabaseHelper.JetConnectionString(_path);

        /// <summary>
        /// Creates an empty access system named Lobby and returns its unit key as a string. The
        /// repository is disposed right after.
        /// </summary>
        private string NewUnit()
        {
            using (var repo = new AccessSystemRepository(Connection))
                return repo.CreateNewEmptyAccessSystem("Lobby", DisplayUnitType);
        }

        [Fact]
        public void AccessSystem_CreateDefault_ReadsDoorsRelaysSettingsAndMessages()
        {
            var unitKey = NewUnit();

            var doors = new DoorRepository(Connection).GetDoors(unitKey);
            // A new unit should have doors 1 to 4. The first has a postal lock and schedule 1, and
            // the last has no postal lock.
            Assert.Equal(new int?[] { 1, 2, 3, 4 }, doors.Select(d => d.DoorId));
            Assert.Equal(("True", "False", 1), (doors.First().PostalLock, doors.Last().PostalLock, doors.First().ScheduleId));
            Assert.Equal(4, new RelayRepository(Connection).GetRelays().Count(r => r.UnitKey == unitKey && r.ActivationTime == 10));
            Assert.Equal("0100", new RelayGroupRepository(Connection).GetRelayGroups().Single(g => g.UnitKey == unitKey && g.RelayGroupId == 2).RelaysSelected);
            var settings = new UnitSettingsRepository(Connection).GetUnitSettings(unitKey);
            Assert.Equal((DisplayUnitType, "True", "953721*"), (settings.UnitType, settings.AccessGrantedBeeps, settings.VisitorCallResponseKeys));
            // The unit should start with two schedules, No Access then Full Access by ScheduleId.
            // It should also have one group flagged as group zero, two messages using defaults,
            // and one directory code.
            Assert.Equal(new[] { "No Access", "Full Access" }, new ScheduleRepository(Connection).GetSchedules().Where(s => s.UnitKey == unitKey).OrderBy(s => s.ScheduleId).Select(s => s.ScheduleName));
            Assert.Equal("True", new TenantGroupRepository(Connection).GetGroups(unitKey).Single().IsGroupZero);
            Assert.Equal(2, new UnitMessageRepository(Connection).GetUnitMessages(int.Parse(unitKey)).Count(m => m.UseDefaults));
            // DirectoryCode is a short?, so it is cast to compare with the int -1.
            Assert.Equal(-1, (int) new DirectoryCodeRepository(Connection).GetDirectoryCodes(unitKey).Single().DirectoryCode);
        }

        [Fact]
        public void AccessSystem_FailingStep_RollsBackTheWholeUnit()
        {
            // A plain SQLite connection drops the Firmware table so that creating a unit throws.
            // The unit and door rows must then be absent, which shows the whole creation is
            // undone.
            using (var connection = new SQLiteConnection("Data Source=" + _path))
            {
                connection.Open();
                new SQLiteCommand("DROP TABLE Firmware", connection).ExecuteNonQuery();
            }
            // ThrowsAny accepts any exception type, since only the failure matters here.
            Assert.ThrowsAny<Exception>(() => NewUnit());
            Assert.Empty(new UnitRepository(Connection).GetUnits());
            Assert.Empty(new DoorRepository(Connection).GetDoors());
        }

        [Fact]
        public void Schedule_And_TenantGroup_SaveGivesIdsAndReportsErrors()
        {
            var unitKey = NewUnit();
            var schedules = new ScheduleRepository(Connection);
            var schedule = new Schedule { UnitKey = unitKey, ScheduleName = "Weekdays", StartTime1 = "08:00", EndTime1 = "17:00", Days1 = "12345", Holidays1 = "0", Modified = "1" };
            Assert.Empty(schedules.SaveSchedule(schedule));
            // The first saved schedule takes id 2, after the two default schedules.
            Assert.Equal("2", schedule.ScheduleId);
            // The record is saved again with only EndTime1 changed. Reading back by RID gives
            // 18:00, and the unset second slot comes back as an empty string, not null.
            schedule.EndTime1 = "18:00";
            Assert.Empty(schedules.SaveSchedule(schedule));
            var read = schedules.GetSchedules().Single(s => s.RID == schedule.RID);
            Assert.Equal(("2", "Weekdays", "18:00", ""), (read.ScheduleId, read.ScheduleName, read.EndTime1, read.StartTime2));
            // A connection string naming a file that was never created should make SaveSchedule
            // report exactly one error instead of throwing.
            Assert.Single(new ScheduleRepository(DatabaseHelper.JetConnectionString(_path + ".missing")).SaveSchedule(new Schedule { UnitKey = unitKey }));

            var groups = new TenantGroupRepository(Connection);
            // The door schedule ids are stored as given. The first group saved gets GroupID "1".
            var group = new TenantGroup { UnitKey = unitKey, GroupName = "Staff", Description = "", DoorScheduleID1 = "2", DoorScheduleID2 = "1", DoorScheduleID3 = "0", DoorScheduleID4 = "0", Modified = "1" };
            Assert.Empty(groups.Save(group));
            Assert.Equal("1", group.GroupID);
            Assert.Equal("2", groups.GetGroups(unitKey).Single(g => g.RID == group.RID).DoorScheduleID1);
            // An empty name and a name already in use give one message each, in that order. Concat
            // joins the two error lists.
            Assert.Equal(new[] { "Tenant Group Name is required.", "Tenant Group Names must be unique." },
                groups.Save(new TenantGroup { UnitKey = unitKey, GroupName = "" }).Concat(groups.Save(new TenantGroup { UnitKey = unitKey, GroupName = "Staff" })));
        }

        [Fact]
        public void Tenant_WithCredentialAndDirectoryCode_IsFoundAndCleared()
        {
            var unitKey = NewUnit();
            var credentials = new CredentialBankRepository(Connection);
            // CreateNewCredentialBank returns the new RID. Only the first bank is tied to the
            // tenant; the second stays unassigned.
            var credRid = credentials.CreateNewCredentialBank(new CredentialBank { UnitKey = unitKey, CredentialType = 1, PINNo = 150, FacilityCode = 12 });
            var spare = credentials.CreateNewCredentialBank(new CredentialBank { UnitKey = unitKey, CredentialType = 2, PINNo = 151 });
            var codes = new DirectoryCodeRepository(Connection);
            // DirectoryCodes takes UnitKey as an int, while the other models here take it as a
            // string, hence int.Parse.
            var code = new DirectoryCodes { UnitKey = int.Parse(unitKey), DirectoryCode = 101, PhoneNumber = "5550100", Active = true, Modified = 1 };
            codes.Save(code);
            var tenants = new TenantRepository(Connection);
            var groupRid = new TenantGroupRepository(Connection).GetGroups(unitKey).Single().RID;
            // The tenant refers to its credential and its directory code by RID strings, and to
            // group zero by that group's RID.
            var tenant = tenants.SaveTenant(new Tenant { UnitKey = unitKey, LastName = "Doe", FirstName = "Jane", GroupID = groupRid, EntryCode = "4321", CredentialID1 = credRid.ToString(), DirectoryCode = code.RID.ToString(), Resident = "0", LastModifiedDate = DateTime.Now.ToString() });

            var found = tenants.GetTenantsWithDirectoryCodes(unitKey).Single(t => t.TenantID == tenant.TenantID);
            Assert.Equal(("Doe", credRid.ToString(), (short?) 101, "5550100"), (found.LastName, found.CredentialID1, found.UnitDirectoryCode.DirectoryCode, found.UnitDirectoryCode.PhoneNumber));
            // The id passed is excluded from the check. With "" the tenant's own entry code counts
            // as in use; with its own id it does not. GetTotalTenantsWithDirectoryCode excludes
            // the same way, giving 1 and 0.
            Assert.Equal((true, false), (tenants.EntryCodeIsInUse(unitKey, "", "4321"), tenants.EntryCodeIsInUse(unitKey, tenant.TenantID, "4321")));
            Assert.Equal((1, 0), (codes.GetTotalTenantsWithDirectoryCode(unitKey, 101, ""), codes.GetTotalTenantsWithDirectoryCode(unitKey, 101, tenant.TenantID)));

            // With false and null, only banks that no tenant uses are returned, here just the
            // second one.
            Assert.Equal(new int?[] { spare }, credentials.GetCredentialBanks(unitKey, false, null).Select(c => c.RID));
            // A where clause with its own named parameter narrows the joined query to tenants
            // whose directory code has this phone number.
            var byPhone = new ParamWithWhereClause
            {
                WhereClause = "DirectoryCode.PhoneNumber = @pDirectoryCode.PhoneNumber",
                ParamWithValue = new[] { new ParamWithValue { ParameterName = "@pDirectoryCode.PhoneNumber", ParameterValue = "5550100" } }
            };
            Assert.Equal(tenant.TenantID, tenants.GetTenantsWithDirectoryCodes(unitKey, byPhone).Single().TenantID);

            // Clearing the credential by RID and column name, then clearing the directory code,
            // should leave both fields as empty strings and no joined directory code. The freed
            // credential then counts as unused, making two.
            tenants.ClearTenantCredential(unitKey, credRid.ToString(), "CredentialID1");
            tenants.ClearTenantDirectoryCode(unitKey, tenant.TenantID);
            found = tenants.GetTenantsWithDirectoryCodes(unitKey).Single(t => t.TenantID == tenant.TenantID);
            Assert.Equal(("", "", (DirectoryCodes) null), (found.CredentialID1, found.DirectoryCode, found.UnitDirectoryCode));
            Assert.Equal(2, credentials.GetCredentialBanks(unitKey, false, null).Count);
        }

        [Fact]
        public void CredentialBank_RangeAndCountChecks()
        {
            var unitKey = NewUnit();
            var credentials = new CredentialBankRepository(Connection);
            var rid = credentials.CreateNewCredentialBank(new CredentialBank { UnitKey = unitKey, CredentialType = 0, PINNo = 150 });

            // Both calls pass the upper bound first. 150 lies within 150..200, giving 1, and
            // outside 100..149, giving 0.
            Assert.Equal((1, 0), (credentials.CheckCredNumRange(200, 150, unitKey), credentials.CheckCredNumRange(149, 100, unitKey)));
            // The RID given is excluded: with 0 the bank holding 150 counts, but with its own RID
            // it does not.
            Assert.Equal((1, 0), (credentials.CheckCredentialCount(150, 0, unitKey), credentials.CheckCredentialCount(150, rid, unitKey)));
            // Appending "0" gives the key of a different unit, which has no banks, so no number is
            // found in range.
            Assert.Equal(0, credentials.CheckCredNumRange(200, 100, unitKey + "0"));

            // The update is read back as 175, and after the delete the unit has no banks.
            credentials.UpdateCredentialBank(new CredentialBank { UnitKey = unitKey, RID = rid, CredentialType = 0, PINNo = 175 });
            Assert.Equal(175, credentials.GetCredentialBanks(unitKey).Single().PINNo);
            credentials.DeleteCredentialBank(new CredentialBank { UnitKey = unitKey, RID = rid });
            Assert.Empty(credentials.GetCredentialBanks(unitKey));
        }
    }
}
