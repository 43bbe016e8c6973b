/*
 * Keeps login, session, settings and facility data in a SQLite database, using the base class's
 * Database connection with Insight.Database query extensions. SetLocalLogin writes the protected
 * password to OfflineLogin and the user name to sessionInfo, and CheckLocalLogin and GetUserName
 * read them back. Facilities span four tables keyed by FacilityId: Facilities, FacilityAddress,
 * FacilityPhone and ManagerFacilities. The add, update, read and delete methods work on these
 * tables together. BeginTransaction opens the connection and stores Transaction, and
 * CommitTransaction or RollbackTransaction ends it, then closes the connection through Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Insight.Database;
using MileNo.Helpers;
using RalviTo.LocalData.Interfaces;
using RalviTo.Model;

namespace RalviTo.LocalData
{
    public class LocalData : BaseSqlLiteRepository, ILocalData
    {
        /// <summary>
        /// Registers the Insight.Database SQL provider each time an instance is built, before any
        /// query runs.
        /// </summary>
        public LocalData(string dbPath): base(dbPath)
        {
            Insight.Database.SqlInsightDbProvider.RegisterProvider();
        }

        /// <summary>
        /// Opens the connection and keeps the transaction in Transaction. Only CommitTransaction or
        /// RollbackTransaction ends it, and both also close the connection.
        /// </summary>
        public void BeginTransaction()
        {
            Database.Open();
            Transaction = Database.BeginTransaction();
        }

        /// <summary>
        /// One-time migration. When sqlite_master lists no ManagerFacilities table, it creates the
        /// table and seeds one row per existing facility from that facility's ManagerId and
        /// FacilityGuid. Once the table exists the whole body is skipped, so seeding happens only
        /// the first time.
        /// </summary>
        public void EnsureManagerFacilitiesTableExists()
        {
            var results = Database.QuerySql<string>("SELECT name FROM sqlite_master WHERE type='table' AND name='ManagerFacilities'");
            if (results != null && results.Count < 1)
            {
                var facilitites = Database.QuerySql<Facility>("SELECT * FROM Facilities");
                // One command is reused for every insert. Clearing Parameters before each insert
                // keeps earlier rows' values from piling up.
                using (var command = new SQLiteCommand(Database))
                {
                    Database.Open();
                    command.CommandText = "CREATE TABLE IF NOT EXISTS [ManagerFacilities] ([ManagerId] varchar(36) NOT NULL, [FacilityId] varchar(36) NOT NULL);";
                    command.ExecuteNonQuery();
                    foreach (var facility in facilitites)
                    {
                        command.CommandText = "Insert into ManagerFacilities (ManagerId, FacilityId) VALUES (@ManagerId, @FacilityId);";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@ManagerId", AsText(facility.ManagerId));
                        // AsText writes each id as text, so a Guid becomes 36 characters and fits
                        // the varchar(36) columns.
                        command.Parameters.AddWithValue("@FacilityId", AsText(facility.FacilityGuid));
                        command.ExecuteNonQuery();
                    }

                    Database.Close();
                }
            }
        }
        /// <summary>
        /// Throws "User not logged in" when sessionInfo has no row, for example after Logout.
        /// Otherwise it returns the first stored name.
        /// </summary>
        public string GetUserName()
        {
            var results = Database.QuerySql<string>("Select UserName from sessionInfo");
            if (!results.Any())
            {
                throw new Exception("User not logged in");
            }
            return results.Any() ? results.First() : string.Empty;
        }

        /// <summary>
        /// Returns the Password column exactly as stored, still in its protected form, since
        /// CheckLocalLogin unprotects the same column before comparing. Throws when the user has no
        /// OfflineLogin row.
        /// </summary>
        public string GetOfflinePassword(string userName)
        {
            var results = Database.QuerySql<string>("Select Password from OfflineLogin where Username = @Username ", new { Username = userName });
            if (!results.Any())
            {
                throw new Exception("User not logged into Service Mode.");
            }
            return results.Any() ? results.First() : string.Empty;
        }

        /// <summary>
        /// Clears only sessionInfo. The OfflineLogin row stays, so CheckLocalLogin can still
        /// succeed afterwards.
        /// </summary>
        public void Logout()
        {
            Database.QuerySql("delete from sessionInfo");
        }

        /// <summary>
        /// Unlike Logout, this also drops the stored credentials, so CheckLocalLogin returns false
        /// until SetLocalLogin runs again.
        /// </summary>
        public void RemoveLocalLogin()
        {
            Database.QuerySql("Delete from OfflineLogin");

            //user has logged out of online mode, force refresh the login cache.
            Database.QuerySql("delete from SystemSettings where Key = 'OFFLINE'");
        }

        public void SetLocalLogin(OfflineLogin login)
        {
            //remove old logins - can only have one local login
            Database.QuerySql("Delete from OfflineLogin");

            // No column list is given, so the table's column order must be username then password,
            // filled from login's Username and Password.
            Database.ExecuteSql("insert into OfflineLogin values (@Username, @Password)", login);

            //the signed-in user, read back by GetUserName; one row, as Logout clears it
            Logout();
            Database.ExecuteSql("insert into sessionInfo (UserName) values (@Username)", login);
        }

        /// <summary>
        /// True only when exactly one OfflineLogin row has this username and its stored value,
        /// unprotected with DPAPI for the current Windows user, equals the given password. Zero or
        /// several matching rows give false. A stored value that is not valid base64 or protected
        /// data makes Unprotect throw.
        /// </summary>
        public bool CheckLocalLogin(string username, string password)
        {
            var results = Database.QuerySql<string>("Select Password from OfflineLogin where Username = @Username ", new { Username = username });
            if (results.Count() == 1)
            {
                var dbPassword = Database.QuerySql<string>("Select Password from OfflineLogin where Username = @Username ", new { Username = username }).Single();
                return password == EncryptionHelper.Unprotect(dbPassword);
            }

            return false;

        }

        /// <summary>
        /// Matches on address, city and postal code, with address2 matching either the same text or
        /// NULL. A null Address2 is sent as '', so it matches rows storing '' or NULL. First throws
        /// when no row matches.
        /// </summary>
        public string GetFacilityIdByAddress(Facility facility)
        {
            var query =
                "SELECT FacilityId FROM FacilityAddress WHERE address = @Address and (address2 = @Address2 or address2 is null) and City = @City and PostalCode = @PostalCode";
            var results = Database.QuerySql<string>(query, new
            {
                facility.Address.Address,
                Address2 = facility.Address.Address2 ?? string.Empty,
                facility.Address.City,
                facility.Address.PostalCode
            });
            return results.First();
        }

        /// <summary>
        /// Returns an empty string when the key has no row; with several rows for the key, the
        /// first is returned.
        /// </summary>
        public string GetSystemSetting(string setting)
        {
            var results = Database.QuerySql<string>("Select value From SystemSettings where Key = @Key", new { Key = setting });
            return results.Any() ? results.First() : string.Empty;
        }

        public void SetSystemSetting(SystemSetting setting)
        {
            var results = Database.QuerySql<string>("Select value From SystemSettings where Key = @Key",setting);
            if (results.Any())
            {
                Database.ExecuteSql("Update SystemSettings set value = @Value where Key = @Key", setting);
            }
            else
            {
                Database.ExecuteSql("Insert into SystemSettings values (@Key, @Value)", setting);
            }
        }

        /// <summary>
        /// Runs four separate delete statements, removing manager links first, then the facility,
        /// address and phone rows with this FacilityId.
        /// </summary>
        public void DeleteFacility(string facilityId)
        {
            Database.QuerySql("Delete From ManagerFacilities where FacilityId = @FacilityId", new { FacilityId = facilityId });
            Database.QuerySql("Delete From Facilities where FacilityId = @FacilityId", new { FacilityId = facilityId });
            Database.QuerySql("Delete From FacilityAddress where FacilityId = @FacilityId", new { FacilityId = facilityId });
            Database.QuerySql("Delete From FacilityPhone where FacilityId = @FacilityId", new { FacilityId = facilityId });
        }

        /// <summary>
        /// Reads each table once and joins in memory. Each facility gets the first address and
        /// phone with its FacilityId, or a new empty object when none exists, so Address and Phone
        /// are never null. ManagerIds collects every linked manager and may be empty.
        /// </summary>
        public IEnumerable<Facility> GetFacilities()
        {
            var facilities = Database.QuerySql<Facility>("SELECT * FROM Facilities");
            var addresses = Database.QuerySql<FacilityAddress>("SELECT * FROM FacilityAddress");
            var phones = Database.QuerySql<FacilityPhone>("SELECT * FROM FacilityPhone");
            var managerFacilities = Database.QuerySql<ManagerFacility>("SELECT * FROM ManagerFacilities");
            foreach (var facility in facilities)
            {
                facility.Address = addresses.FirstOrDefault(a => a.FacilityId == facility.FacilityId) ?? new FacilityAddress();
                facility.Phone = phones.FirstOrDefault(p => p.FacilityId == facility.FacilityId) ?? new FacilityPhone();
                facility.ManagerIds = managerFacilities.Where(m => m.FacilityId == facility.FacilityId).Select(m=>m.ManagerId).ToList();
            }
            return facilities;

        }

        public void UpdateFacility(Facility facility)
        {
            Database.QuerySql("Delete From ManagerFacilities where FacilityId = @FacilityId", new { FacilityId = AsText(facility.FacilityId) });
            foreach (var managerId in facility.ManagerIds)
            {
                Database.ExecuteSql("Insert into ManagerFacilities (ManagerId, FacilityId) values (@ManagerId, @FacilityId)", new { ManagerId = AsText(managerId), FacilityId = AsText(facility.FacilityId) });
            }
            Database.ExecuteSql("Update Facilities set FacilityName = @FacilityName, DatabasePath = @DatabasePath, ManagerId = @managerId Where FacilityId = @FacilityId",facility);
            Database.ExecuteSql("Update FacilityAddress set address = @Address,address2 =  @Address2,city =  @City,state = @State,PostalCode =  @PostalCode where facilityId = @facilityId", facility.Address);
            Database.ExecuteSql("Update FacilityPhone set PhoneNumber = @PhoneNumber where facilityId = @facilityId", facility.Phone);
        }

        /// <summary>
        /// Writes the manager links first, then the facility, address and phone rows. The
        /// Facilities insert names no columns, so its five values follow the table's column order,
        /// with a literal 0 in the fourth place.
        /// </summary>
        public void AddFacility(Facility facility)
        {
            foreach (var managerId in facility.ManagerIds)
            {
                Database.ExecuteSql("Insert into ManagerFacilities (ManagerId, FacilityId) values (@ManagerId, @FacilityId)", new { ManagerId = AsText(managerId), FacilityId = AsText(facility.FacilityId) });
            }
            Database.ExecuteSql("Insert into facilities values (@FacilityId, @FacilityName, @DatabasePath,0 ,@ManagerId)",facility);
            Database.ExecuteSql("Insert into facilityAddress (FacilityId, Address, Address2, City, State,PostalCode) values (@FacilityId, @Address, @Address2, @City, @State, @PostalCode)",facility.Address);
            Database.ExecuteSql("Insert into facilityPhone (FacilityId, PhoneNumber) values (@FacilityId,@phoneNumber)", facility.Phone);

        }

        public void SetFacilityOfflineMode(Guid facilityId, bool offlineMode)
        {
            // The Guid is interpolated in its default hyphenated form and the flag as 1 or 0; for
            // example, true gives Offline = 1.
            var query = $"Update Facilities set Offline = {(offlineMode ? 1: 0)} where FacilityId = '{facilityId}'";
            Database.ExecuteSql(query);
        }

        /// <summary>
        /// True means this user is not yet recorded under SplashScreen, so the splash is still due,
        /// and AddToSplashScreen records them. Names are lowercased on both sides, so 'ABC' and
        /// 'abc' count as one user. Each user adds another row under the same key, so that key is
        /// not unique in SystemSettings.
        /// </summary>
        public bool CheckSplashScreen(string userName)
        {
            var query = "select 'X' as cnt from SystemSettings WHERE Key = 'SplashScreen' and Value = @Value";
            var results = Database.QuerySql<string>(query, new { Value = userName.ToLower() });
            return !results.Any();
        }

        public void AddToSplashScreen(string userName)
        {
            Database.ExecuteSql("Insert into SystemSettings (Key, Value) values ('SplashScreen', @Value)", new { Value = userName.ToLower() });
        }
        /// <summary>
        /// Same pattern as CheckSplashScreen, with its own rows under the AdvancedViewModal key.
        /// </summary>
        public bool CheckAdvancedViewModal(string userName)
        {
            var query = "select 'X' as cnt from SystemSettings WHERE Key = 'AdvancedViewModal' and Value = @Value";
            var results = Database.QuerySql<string>(query, new { Value = userName.ToLower() });
            return !results.Any();
        }

        public void AddToAdvancedViewModal(string userName)
        {
            Database.ExecuteSql("Insert into SystemSettings (Key, Value) values ('AdvancedViewModal', @Value)", new { Value = userName.ToLower() });
        }

        /// <summary>
        /// Closes the connection. CommitTransaction and RollbackTransaction call this after ending
        /// the transaction.
        /// </summary>
        public void Dispose()
        {
            Database.Close();
        }

        public void CommitTransaction()
        {
            Transaction.Commit();
            Dispose();

        }

        public void RollbackTransaction()
        {
            Transaction.Rollback();
            Dispose();
        }

        /// <summary>
        /// Convert.ToString gives an empty string for null and the standard text form otherwise,
        /// for example a Guid as 36 characters.
        /// </summary>
        private static string AsText(object value)
        {
            return Convert.ToString(value);
        }
    }
}
