/*
 * Reads and writes the CredentialBank table of a facility database, and every statement names
 * UnitKey. Statements with positional placeholders get their values in argument order through the
 * base class helpers, while the per-unit selects bind the named @unitKeyVar. New rows take their
 * RID from SelectNextMaxRecordId instead of the database, and both insert and update stamp
 * LastModifiedDate with the database's Now().
 */
using System;
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class CredentialBankRepository : BaseRepository<CredentialBank>
    {
        private const string TABLE_NAME = "CredentialBank";
        private const string SELECT_CREDENTIALS_BY_UNIT = "SELECT * FROM CredentialBank WHERE UnitKey = @unitKeyVar";
        /// <summary>
        /// Credentials held by a tenant, through CredentialID1 or CredentialID2; a report clause
        /// may name tenant columns.
        /// </summary>
        private const string SELECT_ASSIGNED =
            @"SELECT DISTINCT CredentialBank.* FROM CredentialBank, Tenants
              WHERE (CredentialBank.RID = Tenants.CredentialID1 OR CredentialBank.RID = Tenants.CredentialID2)
                AND Tenants.UnitKey = CredentialBank.UnitKey AND CredentialBank.UnitKey = @unitKeyVar";
        /// <summary>
        /// The Is Not Null filters are needed because NOT IN against a list that holds a NULL
        /// matches no row, so a single tenant with an empty slot would hide every unassigned
        /// credential.
        /// </summary>
        private const string SELECT_UNASSIGNED =
            @"SELECT * FROM CredentialBank
              WHERE RID NOT IN (SELECT CredentialID1 FROM Tenants WHERE CredentialID1 Is Not Null)
                AND RID NOT IN (SELECT CredentialID2 FROM Tenants WHERE CredentialID2 Is Not Null)
                AND UnitKey = @unitKeyVar";
        /// <summary>
        /// Between is inclusive: with min 100 and max 199, PINs 100 and 199 both count.
        /// </summary>
        private const string COUNT_IN_RANGE = "SELECT Count(*) FROM CredentialBank WHERE UnitKey = @0 AND PINNo Between @1 And @2";
        /// <summary>
        /// Leaving out the record's own RID lets an edited credential keep its number: with PIN
        /// 1234 at RID 5 and at RID 9, a check with recordId 5 gives 1.
        /// </summary>
        private const string COUNT_NUMBER = "SELECT Count(*) FROM CredentialBank WHERE UnitKey = @0 AND PINNo = @1 AND RID <> @2";
        private const string INSERT_CREDENTIAL =
            @"INSERT INTO CredentialBank (CredentialType, PINNo, FacilityCode, IDCode, SequenceNumber, ButtonNumber, DoorCode, LastModifiedDate, RID, UnitKey)
              VALUES (@0, @1, @2, @3, @4, @5, @6, Now(), @7, @8)";
        private const string UPDATE_CREDENTIAL =
            @"UPDATE CredentialBank SET CredentialType = @0, PINNo = @1, FacilityCode = @2, IDCode = @3, SequenceNumber = @4,
                ButtonNumber = @5, DoorCode = @6, LastModifiedDate = Now()
              WHERE RID = @7 AND UnitKey = @8";
        private const string DELETE_CREDENTIAL = "DELETE FROM CredentialBank WHERE RID = @0 AND UnitKey = @1";

        public CredentialBankRepository(string connection) : base(connection)
        {
        }

        /// <summary>
        /// Number of the unit's credentials numbered min to max.
        /// </summary>
        public int CheckCredNumRange(int max, int min, string unitKey)
        {
            // The arguments go as unitKey, min, max to match @0, @1, @2, even though the method
            // takes max before min.
            return Convert.ToInt32(ExecuteScalarWithParameters(COUNT_IN_RANGE, unitKey, min, max));
        }

        /// <summary>
        /// Number of the unit's other credentials (RID other than recordId) with this number.
        /// </summary>
        public int CheckCredentialCount(int number, int recordId, string unitKey)
        {
            return Convert.ToInt32(ExecuteScalarWithParameters(COUNT_NUMBER, unitKey, number, recordId));
        }

        /// <summary>
        /// Returns the new credential's RID.
        /// </summary>
        public int CreateNewCredentialBank(CredentialBank c)
        {
            // The RID is chosen before the insert and bound as @7, so the value returned is the
            // one written to the row.
            var rid = SelectNextMaxRecordId(TABLE_NAME);
            ExecuteNonQueryWithParameters(INSERT_CREDENTIAL,
                c.CredentialType, c.PINNo, c.FacilityCode, c.IDCode, c.SequenceNumber, c.ButtonNumber, c.DoorCode, rid, c.UnitKey);
            return rid;
        }

        public void UpdateCredentialBank(CredentialBank c)
        {
            ExecuteNonQueryWithParameters(UPDATE_CREDENTIAL,
                c.CredentialType, c.PINNo, c.FacilityCode, c.IDCode, c.SequenceNumber, c.ButtonNumber, c.DoorCode, c.RID, c.UnitKey);
        }

        public void DeleteCredentialBank(CredentialBank c)
        {
            ExecuteNonQueryWithParameters(DELETE_CREDENTIAL, c.RID, c.UnitKey);
        }

        public ICollection<CredentialBank> GetCredentialBanks(string unitKey)
        {
            return GetCollection(SELECT_CREDENTIALS_BY_UNIT, new[] { "@unitKeyVar" }, new[] { unitKey });
        }

        /// <summary>
        /// The unit's credentials that are (assigned) or are not held by a tenant, narrowed by the
        /// report's where clause, which may be null.
        /// </summary>
        public ICollection<CredentialBank> GetCredentialBanks(string unitKey, bool assigned, ParamWithWhereClause where)
        {
            // The assigned flag picks the query; the report clause and the unit key go to
            // ExecuteSelectWithWhereClause, and its rows are mapped to CredentialBank objects.
            return MapDataRows(ExecuteSelectWithWhereClause(assigned ? SELECT_ASSIGNED : SELECT_UNASSIGNED, unitKey, where).Rows);
        }
    }
}
