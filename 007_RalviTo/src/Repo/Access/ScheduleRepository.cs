/*
 * Reads and saves rows of the Schedules table through the base repository's query helpers:
 * GetSchedules returns every row, and SaveSchedule chooses between an insert and an update by
 * whether the schedule has a ScheduleId. On insert it reads the unit's highest ScheduleID, adds
 * one, and takes a record id from SelectNextMaxRecordId before writing. Both numbers are then
 * copied back onto the object, so a saved schedule counts as existing on its next save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class ScheduleRepository : BaseRepository<Schedule>
    {
        private const string TABLE_NAME = "Schedules";
        private const string SELECT_SCHEDULES = "SELECT * FROM Schedules";
        /// <summary>
        /// Max is Null for a unit that has no schedules yet; SaveSchedule passes the result through
        /// ToValueOrDefault&lt;int&gt; before adding one.
        /// </summary>
        private const string SELECT_MAX_SCHEDULE_ID = "SELECT Max(ScheduleID) FROM Schedules WHERE UnitKey = @0";
        private const string INSERT_SCHEDULE =
            @"INSERT INTO Schedules (ScheduleName, Description, StartTime1, StartTime2, StartTime3, EndTime1, EndTime2, EndTime3, Days1, Days2,
                Days3, Holidays1, Holidays2, Holidays3, Modified, LastModifiedDate, UnitKey, RID, ScheduleID)
              VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, Now(), @15, @16, @17)";
        private const string UPDATE_SCHEDULE =
            @"UPDATE Schedules SET ScheduleName = @0, Description = @1, StartTime1 = @2, StartTime2 = @3, StartTime3 = @4, EndTime1 = @5,
                EndTime2 = @6, EndTime3 = @7, Days1 = @8, Days2 = @9, Days3 = @10, Holidays1 = @11, Holidays2 = @12, Holidays3 = @13,
                Modified = @14, LastModifiedDate = Now()
              WHERE UnitKey = @15 AND RID = @16";

        public ScheduleRepository(string connection) : base(connection)
        {
        }

        public ICollection<Schedule> GetSchedules()
        {
            return GetCollection(SELECT_SCHEDULES);
        }

        /// <summary>
        /// Inserts a schedule without ScheduleId, giving it the unit's next ScheduleId and the next
        /// RID, otherwise updates it by UnitKey and RID. Returns the errors met, none on success.
        /// </summary>
        public ICollection<Exception> SaveSchedule(Schedule s)
        {
            var errors = new List<Exception>();
            try
            {
                var isNew = string.IsNullOrEmpty(s.ScheduleId);
                var values = new List<object>
                {
                    s.ScheduleName, s.Description, s.StartTime1, s.StartTime2, s.StartTime3, s.EndTime1, s.EndTime2, s.EndTime3,
                    s.Days1, s.Days2, s.Days3, s.Holidays1, s.Holidays2, s.Holidays3, s.Modified, s.UnitKey
                };
                if (isNew)
                {
                    // Ids are counted per unit. If the unit's highest ScheduleID is 4, the new
                    // schedule gets 5.
                    var scheduleId = SelectSingleItem(SELECT_MAX_SCHEDULE_ID, s.UnitKey).ToValueOrDefault<int>() + 1;
                    var rid = SelectNextMaxRecordId(TABLE_NAME);
                    values.Add(rid);
                    values.Add(scheduleId);
                    // Empty strings are sent as null so the columns hold Null rather than ''.
                    // Every other value, strings included, passes through unchanged.
                    ExecuteNonQueryWithParameters(INSERT_SCHEDULE, values.Select(v => v as string == "" ? null : v).ToArray());
                    // The ids are written back only after the insert has run, so a failed insert
                    // leaves the schedule without ids and still new.
                    s.RID = rid.ToString();
                    s.ScheduleId = scheduleId.ToString();
                }
                else
                {
                    values.Add(s.RID);
                    ExecuteNonQueryWithParameters(UPDATE_SCHEDULE, values.Select(v => v as string == "" ? null : v).ToArray());
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one in the id lookups, is returned in the list rather
                // than thrown, so the caller must check the count.
                errors.Add(ex);
            }
            return errors;
        }
    }
}
