/*
 * Reads, deletes and saves tenant groups per unit. Save validates first and returns the errors
 * without writing if any are found. Otherwise it stamps LastModifiedDate, then inserts a group
 * that has no GroupID or updates one that has. An insert draws a table-wide RID and a per-unit
 * GroupID from two maximum queries and writes both back onto the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class TenantGroupRepository : BaseRepository<RalviTo.Model.TenantGroup>
    {
        private const string TABLE_NAME = "TenantGroup";
        private const string SELECT_TENANTGROUPS = "SELECT * FROM TenantGroup";
        private const string DELETE_TENANTGROUP = "DELETE FROM TenantGroup WHERE UnitKey = {0} and GroupId = {1}";
        private const string SELECT_MAX_TENANTGROUP_ID = "SELECT MAX(GroupId) as MaxId FROM TenantGroup WHERE UnitKey={0}";
        private const string UPDATE_SQL = "UPDATE TenantGroup SET GroupName='{0}',Description='{1}',DoorScheduleID1={2},DoorScheduleID2={3},DoorScheduleID3={4},DoorScheduleID4={5},LastModifiedDate='{6}',Modified={7} WHERE UnitKey={8} AND RID={9}";
        private const string INSERT_SQL = "INSERT INTO TenantGroup (RID,UnitKey,GroupID,GroupName,Description,DoorScheduleID1,DoorScheduleID2,DoorScheduleID3,DoorScheduleID4,LastModifiedDate, Modified) VALUES({0}, {1}, {2}, '{3}', '{4}', {5}, {6}, {7}, {8}, '{9}', {10})";

        public TenantGroupRepository(string connection) : base(connection) { }

        /// <summary>
        /// Reads the whole table and filters by unit key in memory, using exact string comparison.
        /// </summary>
        public ICollection<RalviTo.Model.TenantGroup> GetGroups(string unitKey)
        {
            string sql = SELECT_TENANTGROUPS;

            var tenantGroups = GetCollection(sql)
                .Where(tg => tg.UnitKey == unitKey)
                .ToList();
            return tenantGroups;
        }

        public ICollection<RalviTo.Model.TenantGroup> GetGroups()
        {
            string sql = SELECT_TENANTGROUPS;

            var items = GetCollection(sql);
            return items;
        }

        public void Delete(string unitKey, string groupId)
        {
            // Both values go into the SQL unquoted, so each must be numeric text.
            string sql = string.Format(DELETE_TENANTGROUP, unitKey, groupId);
            ExecuteUpdate(sql, true);
        }

        public IEnumerable<string> Save(TenantGroup g)
        {
            var errors = new List<string>();
            ValidateGroup(errors, g);

            if (errors.Any())
                return errors;

            // Uses the current culture's default date and time format, which Update and InsertNew
            // write inside quotes.
            g.LastModifiedDate = DateTime.Now.ToString();

            // Traced through, these branches insert only when GroupID is null or empty and update
            // in every other case, whatever Modified holds.
            if (string.IsNullOrEmpty(g.GroupID) || g.Modified == "1")
            {
                if (!string.IsNullOrEmpty(g.GroupID))
                    Update(g);
                else
                    InsertNew(g);
            }
            else
            {
                Update(g);
            }
            return errors;
        }

        private void ValidateGroup(List<string> errors, TenantGroup g)
        {
            if (string.IsNullOrEmpty(g.GroupName))
                errors.Add("Tenant Group Name is required.");

            if (IsDuplicate(GetGroups(g.UnitKey), g))
                errors.Add("Tenant Group Names must be unique.");
        }

        private bool IsDuplicate(IEnumerable<TenantGroup> dbGroups, TenantGroup s)
        {
            // The group's own stored row is skipped by matching GroupID. A new group with an empty
            // GroupID therefore clashes with any stored group of the same name in that unit.
            return dbGroups.Any(s2 => s2.UnitKey == s.UnitKey && s2.GroupName == s.GroupName && s2.GroupID != s.GroupID);
        }

        private void InsertNew(TenantGroup g)
        {
            string selectNewRIDSelectSql = string.Format("Select Max(RID) as MaxID FROM {0}", TABLE_NAME);
            string selectNewIDSelectSql = string.Format(SELECT_MAX_TENANTGROUP_ID, g.UnitKey);

            // RID comes from the maximum across the whole table, while the group ID comes from the
            // maximum within this unit only, so group IDs are numbered per unit.
            int RID = SelectNextMaxId(selectNewRIDSelectSql, false);
            int id = SelectNextMaxId(selectNewIDSelectSql, false);
            // The name is trimmed before its quotes are doubled, and Description passes through
            // Convert.ToString, so a null description becomes an empty literal.
            string sql = string.Format(INSERT_SQL, RID, g.UnitKey, id, g.GroupName.Trim().Replace("'", "''"), Convert.ToString(g.Description).Replace("'", "''"), g.DoorScheduleID1, g.DoorScheduleID2, g.DoorScheduleID3, g.DoorScheduleID4, g.LastModifiedDate, g.Modified);

            ExecuteUpdate(sql, true);
            g.GroupID = id.ToString();
            g.RID = RID.ToString();
        }

        private void Update(TenantGroup g)
        {
            // The row is matched on UnitKey and RID, so the group's RID must already be set.
            string sql = string.Format(UPDATE_SQL, g.GroupName.Trim().Replace("'", "''"), Convert.ToString(g.Description).Replace("'", "''"), g.DoorScheduleID1, g.DoorScheduleID2, g.DoorScheduleID3, g.DoorScheduleID4, g.LastModifiedDate, g.Modified, g.UnitKey, g.RID);
            ExecuteUpdate(sql, true);
        }
    }
}
