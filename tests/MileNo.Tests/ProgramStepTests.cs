/*
 * Each test gets its own facility database copied from the template, because xUnit builds a new
 * instance of the class per test, and creates one empty access system in it. A MileNoCom manager
 * is then driven through a Jet connection string, and its results are read straight from the same
 * file with SQLite. Steps turns the unit's SendProgSteps rows into short strings for comparison,
 * and Scalar runs one-off SQL for setup and checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using MileNoCom;
using MileNoCom.Enums;
using RalviTo.Enums;
using RalviTo.LocalData.Access;
using RalviTo.Utilities;
using Xunit;

namespace MileNo.Tests
{
    /// <summary>
    /// The program-step managers of MileNoCom, on a facility database made from the schema.
    /// </summary>
    public class ProgramStepTests
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the file exists when the
        /// connection string is built from it.
        /// </summary>
        private readonly string _databasePath = TestDatabases.NewFacilityDatabase();
        private readonly string _connectionString;
        private readonly string _unitKey;

        public ProgramStepTests()
        {
            _connectionString = DatabaseHelper.JetConnectionString(_databasePath);
            // The unit key comes back as a string; Steps and the tests parse it with int.Parse, so
            // it must hold a number.
            using (var repo = new AccessSystemRepository(_connectionString))
                _unitKey = repo.CreateNewEmptyAccessSystem("Front gate", "RUwyMDAw");
        }

        /// <summary>The recorded steps as "table/record/addflag[/stepid][:step]".</summary>
        private List<string> Steps()
        {
            var steps = new List<string>();
            using (var connection = new SQLiteConnection("Data Source=" + _databasePath))
            using (var command = new SQLiteCommand("select TABLENO, RECORDNO, ADDFLAG, STEPID, STEP from SendProgSteps where UNITKEY = @unitKey order by RID", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@unitKey", int.Parse(_unitKey));
                // Null STEPID and STEP columns are left out, so a plain step reads "10/7/1" while
                // a message step reads "11/<unit RID>/1/161:Hello".
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        steps.Add(reader[0] + "/" + reader[1] + "/" + reader[2] + (reader.IsDBNull(3) ? "" : "/" + reader[3]) + (reader.IsDBNull(4) ? "" : ":" + reader[4]));
            }
            return steps;
        }

        private object Scalar(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + _databasePath))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                // SQLite returns integers as Int64, which is why callers convert with
                // Convert.ToInt32 or compare against 0L.
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void UnitManager_RecordsANewUnitOnceAndAnUpdatedUnitByItsChangedSettings()
        {
            var unitRid = Convert.ToInt32(Scalar("select RID from Units where UNITKEY = " + _unitKey));
            var settingsRid = Scalar("select RID from UnitSettings where UNITKEY = " + _unitKey);
            using (var manager = new UnitCOMManager(_connectionString))
            {
                manager.GenerateUnitProgramSteps(_unitKey, ProgramStepsMode.NewUnit);
                // The unit's values are captured before the direct update below, so the
                // UpdatedUnit pass can compare against them.
                manager.GetUnitValuesBeforeUpdate(unitRid);
                Scalar("update UnitSettings set TALKTIME = 99 where UNITKEY = " + _unitKey);
                manager.GenerateUnitProgramSteps(_unitKey, ProgramStepsMode.UpdatedUnit);
            }

            // The new unit gives one step on the settings record with no text; the update adds a
            // second with only the changed setting, TALKTIME=99.
            Assert.Equal(new[] { "1/" + settingsRid + "/1", "1/" + settingsRid + "/1:TALKTIME=99" }, Steps());
        }

        [Fact]
        public void SendProgStepsManager_RecordsEachKindOfStepItsCallersAskFor()
        {
            using (var manager = new SendProgStepsManager(_connectionString, int.Parse(_unitKey)))
            {
                manager.GenerateRelayProgramSteps();
                // The relay step count is taken here and used as the offset, so the later slice
                // holds only the directory code and message steps.
                var relays = Steps().Count;
                manager.GenerateDirectoryCodeProgramSteps(7, SendProgStepsManager.NewRecord);
                manager.GenerateDirectoryCodeProgramSteps(7, SendProgStepsManager.SoftDeletedRecord);
                manager.GenerateDirectoryCodeProgramSteps(7, SendProgStepsManager.ExistingUnmodifiedRecord);
                manager.GenerateUnitMessageProgramSteps(MessageTypes.Welcome, "Hello");

                var steps = Steps();
                Assert.Equal(Convert.ToInt32(Scalar("select count(*) from Relays where UNITKEY = " + _unitKey)), relays);
                Assert.True(relays > 0);
                // Three directory code calls give two rows: a new record gives add flag 1, a
                // soft-deleted record gives 3, and an existing unmodified record adds nothing.
                Assert.Equal(new[] { "10/7/1", "10/7/3", "11/" + Scalar("select RID from Units where UNITKEY = " + _unitKey) + "/1/161:Hello" }, steps.GetRange(relays, steps.Count - relays));
                Assert.Throws<ArgumentNullException>(() => manager.GenerateDirectoryCodeProgramSteps(7, null));
            }
        }

        [Fact]
        public void TenantManager_DeletesTheTenantAndRecordsTheStep()
        {
            // A fixed RID of 41 lets the tenant be found again and matches the record number in
            // the expected steps.
            Scalar("insert into Tenants (UnitKey, LastName, RID) values (" + _unitKey + ", 'Smith', 41)");
            var tenantId = Convert.ToInt32(Scalar("select TenantID from Tenants where RID = 41"));
            using (var manager = new TenantCOMManager(_connectionString))
            {
                manager.GenerateTenantProgramSteps(int.Parse(_unitKey), 41);
                Assert.True(manager.DeleteTenant(System.IO.Path.GetTempPath(), int.Parse(_unitKey), tenantId));
                // The second delete returns false because the tenant row is already gone.
                Assert.False(manager.DeleteTenant(System.IO.Path.GetTempPath(), int.Parse(_unitKey), tenantId));
            }

            Assert.Equal(0L, Scalar("select count(*) from Tenants where RID = 41"));
            // Generating the tenant steps records add flag 1, and the delete records add flag 3,
            // both on record 41.
            Assert.Equal(new[] { "8/41/1", "8/41/3" }, Steps());
        }

        [Fact]
        public void Managers_FailWhenTheDatabaseCannotBeOpened()
        {
            var missing = DatabaseHelper.JetConnectionString(_databasePath + ".missing");
            // Only the generate call is inside ThrowsAny, so building the manager on the missing
            // file must not throw; the failure has to surface when the database is first used.
            using (var manager = new TenantCOMManager(missing))
                Assert.ThrowsAny<Exception>(() => manager.GenerateTenantProgramSteps(1, 1));
        }
    }
}
