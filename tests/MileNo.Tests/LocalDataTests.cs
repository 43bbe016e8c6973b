/*
 * Tests LocalData against a local store file created fresh for each test instance. The tests cover
 * four areas: facilities with address, phone and manager ids inside transactions, the
 * ManagerFacilities table rebuilt when missing, key/value system settings and per-user splash
 * screen flags, and the single offline login. Each test opens LocalData in a using block, so it is
 * disposed at the end.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using RalviTo.LocalData;
using RalviTo.Model;
using Xunit;

namespace MileNo.Tests
{
    public class LocalDataTests
    {
        private readonly string _path = TestDatabases.NewLocalStore();

        /// <summary>
        /// Each call makes a new GUID id, shared by the address and the phone. managerId is the
        /// facility's own manager, and managerIds is the list saved alongside it.
        /// </summary>
        private static Facility NewFacility(string managerId, params string[] managerIds)
        {
            var id = Guid.NewGuid().ToString();
            return new Facility
            {
                FacilityId = id, FacilityName = "North Gate", DatabasePath = @"C:\db\NorthGate.mdb", ManagerId = managerId, ManagerIds = managerIds,
                Address = new FacilityAddress { FacilityId = id, Address = "1 Main St", City = "Springfield", State = "IL", PostalCode = "62701" },
                Phone = new FacilityPhone { FacilityId = id, PhoneNumber = "555-0100" }
            };
        }

        [Fact]
        public void Facility_AddInTransaction_ReadUpdateAndDelete()
        {
            using (var data = new LocalData(_path))
            {
                var facility = NewFacility("m1", "m1", "m2");
                // The rollback should discard the added facility, so the same object can be added
                // again under a commit.
                data.BeginTransaction();
                data.AddFacility(facility);
                data.RollbackTransaction();
                Assert.Empty(data.GetFacilities());

                data.BeginTransaction();
                data.AddFacility(facility);
                data.CommitTransaction();
                var read = data.GetFacilities().Single();
                // A facility newly added should read back as not offline, with its address and
                // phone joined in.
                Assert.Equal(("North Gate", false, "m1", "Springfield", "555-0100"), (read.FacilityName, read.Offline, read.ManagerId, read.Address.City, read.Phone.PhoneNumber));
                Assert.Equal(new[] { "m1", "m2" }, read.ManagerIds.OrderBy(m => m));
                Assert.Equal(facility.FacilityId, data.GetFacilityIdByAddress(facility));

                facility.FacilityName = "South Gate";
                facility.ManagerId = "m3";
                facility.ManagerIds = new[] { "m3" };
                facility.Address.City = "Shelbyville";
                facility.Phone.PhoneNumber = "555-0199";
                // UpdateFacility should replace the manager list too: m1 and m2 give way to m3
                // alone. The offline flag is set separately, by FacilityGuid.
                data.UpdateFacility(facility);
                data.SetFacilityOfflineMode(facility.FacilityGuid, true);
                read = data.GetFacilities().Single();
                Assert.Equal(("South Gate", true, "m3", "Shelbyville", "555-0199"), (read.FacilityName, read.Offline, read.ManagerId, read.Address.City, read.Phone.PhoneNumber));
                Assert.Equal(new[] { "m3" }, read.ManagerIds);

                data.DeleteFacility(facility.FacilityId);
                Assert.Empty(data.GetFacilities());
                // Once the facility is deleted, the lookup should throw InvalidOperationException
                // rather than return an empty id.
                Assert.Throws<InvalidOperationException>(() => data.GetFacilityIdByAddress(facility));
            }
        }

        [Fact]
        public void ManagerFacilities_MissingOnStart_IsCreatedAndSeededOnce()
        {
            // A separate raw connection drops the table and is closed before LocalData opens the
            // file.
            using (var connection = new SQLiteConnection("Data Source=" + _path))
            using (var command = new SQLiteCommand("DROP TABLE ManagerFacilities", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            using (var data = new LocalData(_path))
            {
                // The facility is added while ManagerFacilities is absent. The first ensure call
                // should recreate the table and seed it with the facility's manager. The second
                // call adds no duplicate, so one id remains.
                data.AddFacility(NewFacility("m1"));

                data.EnsureManagerFacilitiesTableExists();
                data.EnsureManagerFacilitiesTableExists();

                Assert.Equal(new[] { "m1" }, data.GetFacilities().Single().ManagerIds);
            }
        }

        [Fact]
        public void SystemSettings_SetInsertsThenUpdates_SplashScreenPerUser()
        {
            using (var data = new LocalData(_path))
            {
                // A key that was never set reads as an empty string. Setting it twice keeps only
                // the last value.
                Assert.Equal(string.Empty, data.GetSystemSetting("SYSTEMMODE"));
                data.SetSystemSetting(new SystemSetting { Key = "SYSTEMMODE", Value = "Offline" });
                data.SetSystemSetting(new SystemSetting { Key = "SYSTEMMODE", Value = "Online" });
                Assert.Equal("Online", data.GetSystemSetting("SYSTEMMODE"));

                // The check stays true until the user is added. It then matches the name
                // regardless of case, and other users are unaffected.
                Assert.True(data.CheckSplashScreen("Ann"));
                data.AddToSplashScreen("Ann");
                Assert.False(data.CheckSplashScreen("ann"));
                Assert.True(data.CheckSplashScreen("Bob"));
            }
        }

        [Fact]
        public void OfflineLogin_KeepsOnlyTheLastLogin_AsTheSessionUser_AndFailsWithoutOne()
        {
            using (var data = new LocalData(_path))
            {
                // Each SetLocalLogin replaces the one before. The session user becomes the second
                // login, and the first can no longer be read or checked.
                data.SetLocalLogin(new OfflineLogin { Username = "ann@example.com", Password = "protected-1" });
                data.SetLocalLogin(new OfflineLogin { Username = "bob@example.com", Password = "protected-2" });
                // What leaving service mode (MainWindowViewModel.GoOnline) reads back.
                Assert.Equal("protected-2", data.GetOfflinePassword(data.GetUserName()));
                // Assert.Throws requires exactly Exception, not a subtype.
                Assert.Throws<Exception>(() => data.GetOfflinePassword("ann@example.com"));
                Assert.False(data.CheckLocalLogin("ann@example.com", "secret"));

                // After the login is removed and the user logs out, reading the password throws,
                // and so does reading the user name, with this message.
                data.RemoveLocalLogin();
                data.Logout();
                Assert.Throws<Exception>(() => data.GetOfflinePassword("bob@example.com"));
                Assert.Equal("User not logged in", Assert.Throws<Exception>(() => data.GetUserName()).Message);
            }
        }
    }
}
