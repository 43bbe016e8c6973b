/*
 * Reads and writes the DirectoryCode table of a facility database, where only codes above zero are
 * real codes. The selects differ in whether the non-positive row is left out and whether only
 * codes joined to a tenant are kept. Save chooses between insert and update from the RID alone,
 * and both statements share one argument list.
 */
using System;
using System.Collections.Generic;
using RalviTo.Enums;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class DirectoryCodeRepository : BaseRepository<DirectoryCodes>
    {
        private const string TABLE_NAME = "DirectoryCode";
        /// <summary>
        /// Returns every row of the unit, including the default one.
        /// </summary>
        private const string SELECT_CODES_BY_UNIT = "SELECT * FROM DirectoryCode WHERE UnitKey = @unitKeyVar";
        /// <summary>
        /// The unit's real codes (the default row has DirectoryCode -1), in code order.
        /// </summary>
        private const string SELECT_INSERT_CODES = "SELECT * FROM DirectoryCode WHERE UnitKey = @unitKeyVar AND DirectoryCode > 0 ORDER BY DirectoryCode";
        /// <summary>
        /// Real codes held by a tenant (not the default -1 row of the unit's "Resident" tenant); a
        /// report clause may name DirectoryCode and Tenants columns.
        /// </summary>
        private const string SELECT_TENANT_CODES =
            "SELECT DISTINCT DirectoryCode.* FROM DirectoryCode, Tenants WHERE Tenants.DirectoryCode = DirectoryCode.RID AND DirectoryCode.UnitKey = @unitKeyVar AND DirectoryCode.DirectoryCode > 0";
        private const string COUNT_TENANTS_WITH_CODE =
            @"SELECT Count(*) FROM Tenants, DirectoryCode
              WHERE Tenants.DirectoryCode = DirectoryCode.RID AND Tenants.UnitKey = @0 AND DirectoryCode.DirectoryCode = @1 AND Tenants.TenantID <> @2";
        private const string INSERT_CODE =
            @"INSERT INTO DirectoryCode (DirectoryCode, PhoneNumber, Extension, TimeDelay, DNDScheduleID, IsDNDChecked, CFScheduleID, IsCFChecked,
                CFPhoneNumber, CFExtension, CFTimeDelay, Active, StartDate, EndDate, DisplayName, OldDirectoryCode, Modified, ShowDisplayName,
                ShowDirectoryCode, LastModifiedDate, UnitKey, RID)
              VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, Now(), @19, @20)";
        private const string UPDATE_CODE =
            @"UPDATE DirectoryCode SET DirectoryCode = @0, PhoneNumber = @1, Extension = @2, TimeDelay = @3, DNDScheduleID = @4, IsDNDChecked = @5,
                CFScheduleID = @6, IsCFChecked = @7, CFPhoneNumber = @8, CFExtension = @9, CFTimeDelay = @10, Active = @11, StartDate = @12,
                EndDate = @13, DisplayName = @14, OldDirectoryCode = @15, Modified = @16, ShowDisplayName = @17, ShowDirectoryCode = @18,
                LastModifiedDate = Now()
              WHERE UnitKey = @19 AND RID = @20";
        private const string DELETE_CODE = "DELETE FROM DirectoryCode WHERE UnitKey = @0 AND RID = @1";
        private const string DELETE_PROGRAM_STEPS = "DELETE FROM SendProgSteps WHERE UnitKey = @0 AND TableNo = @1 AND RecordNo = @2";

        public DirectoryCodeRepository(string connection) : base(connection)
        {
        }

        public ICollection<DirectoryCodes> GetDirectoryCodes(string unitKey)
        {
            return GetCollection(SELECT_CODES_BY_UNIT, new[] { "@unitKeyVar" }, new[] { unitKey });
        }

        public ICollection<DirectoryCodes> GetInsertDirectoryCodes(string unitKey)
        {
            return GetCollection(SELECT_INSERT_CODES, new[] { "@unitKeyVar" }, new[] { unitKey });
        }

        public ICollection<DirectoryCodes> GetTenantDirectoryCodes(string unitKey, ParamWithWhereClause where)
        {
            // DISTINCT in the query reduces a code shared by several tenants to a single row.
            return MapDataRows(ExecuteSelectWithWhereClause(SELECT_TENANT_CODES, unitKey, where).Rows);
        }

        /// <summary>
        /// Number of the unit's tenants, other than tenantId, whose directory code has this value.
        /// </summary>
        public int GetTotalTenantsWithDirectoryCode(string unitKey, short? directoryCode, string tenantId)
        {
            // TenantID is compared as a number, so the string id is converted before it is bound
            // as @2.
            return Convert.ToInt32(ExecuteScalarWithParameters(COUNT_TENANTS_WITH_CODE, unitKey, directoryCode, tenantId.ToValueOrDefault<int>()));
        }

        /// <summary>
        /// Inserts a code without RID (null or 0) and writes its new RID back into it, otherwise
        /// updates it by UnitKey and RID.
        /// </summary>
        public void Save(DirectoryCodes d)
        {
            // Example: a RID of 0 or null gets the next RID, say 42, which is stored on the object
            // before the insert, so a second Save on the same object updates row 42.
            var isNew = d.RID == null || d.RID == 0;
            if (isNew)
                d.RID = SelectNextMaxRecordId(TABLE_NAME);
            ExecuteNonQueryWithParameters(isNew ? INSERT_CODE : UPDATE_CODE,
                d.DirectoryCode, d.PhoneNumber, d.Extension, d.TimeDelay, d.DNDScheduleID, d.IsDNDChecked, d.CFScheduleID, d.IsCFChecked,
                d.CFPhoneNumber, d.CFExtension, d.CFTimeDelay, d.Active, d.StartDate, d.EndDate, d.DisplayName, d.OldDirectoryCode,
                d.Modified, d.ShowDisplayName, d.ShowDirectoryCode, d.UnitKey, d.RID);
        }

        public void Delete(DirectoryCodes d)
        {
            // Removes only the code row; the program steps queued for it are dropped through
            // DeleteProgramStep.
            ExecuteNonQueryWithParameters(DELETE_CODE, d.UnitKey, d.RID);
        }

        /// <summary>
        /// Drops the program steps queued for this directory code.
        /// </summary>
        public void DeleteProgramStep(string unitKey, string rid)
        {
            // The enum is cast to its number to match the TableNo column, and rid is bound as
            // given.
            ExecuteNonQueryWithParameters(DELETE_PROGRAM_STEPS, unitKey, (int) TableNumbers.DirectoryCode, rid);
        }
    }
}
