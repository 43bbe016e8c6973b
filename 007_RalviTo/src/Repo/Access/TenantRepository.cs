/*
 * Reads and writes the Tenants table: lists for the whole table or for one unit, a per-unit list
 * joined with DirectoryCode, checks on pictures and entry codes, and inserts or updates of single
 * tenants. SaveTenant chooses an insert when RID is empty and fills in RID and TenantID before it
 * builds the value list, so the object it returns already carries the new ids. The remaining
 * methods set a single column to Null for matching tenants of a unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class TenantRepository : BaseRepository<Tenant>
    {
        private const string TABLE_NAME = "Tenants";
        private const string SELECT_TENANTS = "SELECT * FROM Tenants";
        private const string SELECT_TENANTS_BY_UNIT = "SELECT * FROM Tenants WHERE UnitKey = @unitKeyVar";
        /// <summary>
        /// Tenants ⟕ DirectoryCode: the five columns both tables have come back as "Tenants.X" and
        /// "DirectoryCode.X", which Tenant.Map and DirectoryCodes.Map look for.
        /// </summary>
        private const string SELECT_TENANTS_WITH_DIRECTORY_CODES =
            "SELECT * FROM Tenants LEFT JOIN DirectoryCode ON Tenants.DirectoryCode = DirectoryCode.RID WHERE Tenants.UnitKey = @unitKeyVar";
        /// <summary>
        /// Counts tenants of every unit. Rows whose PicturePath is Null are not counted, because a
        /// comparison with Null is never true.
        /// </summary>
        private const string COUNT_PICTURES = "SELECT Count(*) FROM Tenants WHERE PicturePath <> ''";
        private const string COUNT_ENTRY_CODE = "SELECT Count(*) FROM Tenants WHERE UnitKey = @0 AND EntryCode = @1 AND TenantID <> @2";
        private const string UPDATE_PICTURE_PATH = "UPDATE Tenants SET PicturePath = @0 WHERE TenantID = @1";
        private const string CLEAR_CREDENTIAL = "UPDATE Tenants SET {0} = Null WHERE UnitKey = @0 AND {0} = @1";
        private const string CLEAR_DIRECTORY_CODE = "UPDATE Tenants SET DirectoryCode = Null WHERE UnitKey = @0 AND TenantID = @1";
        private const string INSERT_TENANT =
            @"INSERT INTO Tenants (LastName, FirstName, MiddleInitial, NameAtUnit, GroupID, ActiveTenant, Address, State, City,
                ActiveStartTime, ActiveEndTime, EntryCode, CredentialID1, CredentialID2, UserDefined1, UserDefined2, UserDefined3,
                UserDefined4, PicturePath, DoorSchedule1, DoorSchedule2, DoorSchedule3, DoorSchedule4, LastModifiedDate, Modified,
                LinkCode, Resident, DirectoryCode, UnitKey, RID, TenantID)
              VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23,
                @24, @25, @26, @27, @28, @29, @30)";
        private const string UPDATE_TENANT =
            @"UPDATE Tenants SET LastName = @0, FirstName = @1, MiddleInitial = @2, NameAtUnit = @3, GroupID = @4, ActiveTenant = @5,
                Address = @6, State = @7, City = @8, ActiveStartTime = @9, ActiveEndTime = @10, EntryCode = @11, CredentialID1 = @12,
                CredentialID2 = @13, UserDefined1 = @14, UserDefined2 = @15, UserDefined3 = @16, UserDefined4 = @17, PicturePath = @18,
                DoorSchedule1 = @19, DoorSchedule2 = @20, DoorSchedule3 = @21, DoorSchedule4 = @22, LastModifiedDate = @23,
                Modified = @24, LinkCode = @25, Resident = @26, DirectoryCode = @27
              WHERE UnitKey = @28 AND RID = @29";

        public TenantRepository(string connection) : base(connection)
        {
        }

        public ICollection<Tenant> GetAllTenants()
        {
            return GetCollection(SELECT_TENANTS);
        }

        public ICollection<Tenant> GetTenants(string unitKey)
        {
            return GetCollection(SELECT_TENANTS_BY_UNIT, new[] { "@unitKeyVar" }, new[] { unitKey });
        }

        public ICollection<Tenant> GetTenantsWithDirectoryCodes(string unitKey)
        {
            return GetTenantsWithDirectoryCodes(unitKey, null);
        }

        /// <summary>
        /// Each tenant carries its directory code in UnitDirectoryCode, or null when it has none.
        /// </summary>
        public ICollection<Tenant> GetTenantsWithDirectoryCodes(string unitKey, ParamWithWhereClause where)
        {
            var list = new List<Tenant>();
            foreach (DataRow row in ExecuteSelectWithWhereClause(SELECT_TENANTS_WITH_DIRECTORY_CODES, unitKey, where).Rows)
            {
                var tenant = Tenant.Map(row);
                // The left join gives Null DirectoryCode columns for tenants without a match.
                // Checking the RID decides whether a code is mapped at all, instead of handing
                // DirectoryCodes.Map a row of Nulls.
                if (row["DirectoryCode.RID"] != DBNull.Value)
                    tenant.UnitDirectoryCode = DirectoryCodes.Map(row);
                list.Add(tenant);
            }
            return list;
        }

        public bool HasImages()
        {
            return Convert.ToInt32(ExecuteScalarWithParameters(COUNT_PICTURES)) > 0;
        }

        /// <summary>
        /// Tenants whose picture is not directly in destDir.
        /// </summary>
        public ICollection<Tenant> GetBadPicturePaths(string destDir)
        {
            // Loads the tenants of every unit and filters them in memory. GetDirectoryName drops
            // the file name, so "D:\Pics\a.jpg" matches a destDir of "D:\pics" because case is
            // ignored. A file in "D:\Pics\Old", a bare "a.jpg" (directory "") and a destDir with a
            // trailing separator do not match, so those tenants are listed.
            return GetAllTenants()
                .Where(t => !string.IsNullOrEmpty(t.PicturePath) &&
                            !string.Equals(Path.GetDirectoryName(t.PicturePath), destDir, StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        public void UpdatePicturePath(string newPath, string tenantId)
        {
            ExecuteNonQueryWithParameters(UPDATE_PICTURE_PATH, newPath, tenantId);
        }

        /// <summary>
        /// True when another tenant of the unit already has this entry code; a new tenant (no
        /// TenantID) is compared with every tenant.
        /// </summary>
        public bool EntryCodeIsInUse(string unitKey, string tenantId, string entryCode)
        {
            // tenantId is converted to an int to match the numeric TenantID in the query.
            return Convert.ToInt32(ExecuteScalarWithParameters(COUNT_ENTRY_CODE, unitKey, entryCode, tenantId.ToValueOrDefault<int>())) > 0;
        }

        /// <summary>
        /// Inserts a tenant without RID, giving it the next RID and TenantID, otherwise updates it
        /// by UnitKey and RID. Returns the saved tenant.
        /// </summary>
        public Tenant SaveTenant(Tenant t)
        {
            var isNew = string.IsNullOrEmpty(t.RID);
            if (isNew)
            {
                // Both ids are set on t before the value list is built, so entry 29 of that list
                // already holds the new RID.
                t.RID = SelectNextMaxRecordId(TABLE_NAME).ToString();
                t.TenantID = SelectNextMaxTenantId().ToString();
            }
            // Each value is cast to string for the empty check, so every property listed here must
            // be a string or null, or the cast throws. Empty strings become null and reach the
            // database as Null.
            var values = new List<object>
            {
                t.LastName, t.FirstName, t.MiddleInitial, t.NameAtunit, t.GroupID, t.ActiveTenant, t.Address, t.State, t.City,
                t.ActiveStartTime, t.ActiveEndTime, t.EntryCode, t.CredentialID1, t.CredentialID2, t.UserDefined1, t.UserDefined2,
                t.UserDefined3, t.UserDefined4, t.PicturePath, t.DoorSchedule1, t.DoorSchedule2, t.DoorSchedule3, t.DoorSchedule4,
                t.LastModifiedDate, t.Modified, t.LinkCode, t.Resident, t.DirectoryCode, t.UnitKey, t.RID
            }.Select(v => string.IsNullOrEmpty((string) v) ? null : v).ToList();
            if (isNew)
            {
                // Appended after RID as @30. The update uses only @0 to @29.
                values.Add(t.TenantID);
                ExecuteNonQueryWithParameters(INSERT_TENANT, values.ToArray());
            }
            else
            {
                ExecuteNonQueryWithParameters(UPDATE_TENANT, values.ToArray());
            }
            // Unlike SaveSchedule, failures are not caught here and reach the caller. If an insert
            // fails, t keeps the ids it was given.
            return t;
        }

        /// <summary>
        /// columnName is "CredentialID1" or "CredentialID2"; it is emptied where it holds credRid.
        /// </summary>
        public void ClearTenantCredential(string unitKey, string credRid, string columnName)
        {
            // For credRid "17" and the column "CredentialID1", every tenant of the unit whose
            // CredentialID1 is 17 has that column set to Null.
            ExecuteNonQueryWithParameters(string.Format(CLEAR_CREDENTIAL, columnName), unitKey, credRid);
        }

        public void ClearTenantDirectoryCode(string unitKey, string tenantId)
        {
            ExecuteNonQueryWithParameters(CLEAR_DIRECTORY_CODE, unitKey, tenantId);
        }
    }
}
