/*
 * Holds one schedule record, with every field kept as a string, and builds it from a DataRow. Map
 * copies each named column through ToString, so numbers, times and dates all arrive as their text
 * form and a DBNull column becomes an empty string. A schedule has three parallel slots, each made
 * of a start time, an end time, a days value and a holidays value, numbered 1 to 3.
 */
using System.Security;
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class Schedule
    {
        public string UnitKey { get; set; }
        public string ScheduleId { get; set; }
        public string ScheduleName { get; set; }
        public string Description { get; set; }
        public string StartTime1 { get; set; }
        public string StartTime2 { get; set; }
        public string StartTime3 { get; set; }
        public string EndTime1 { get; set; }
        public string EndTime2 { get; set; }
        public string EndTime3 { get; set; }
        public string Days1 { get; set; }
        public string Days2 { get; set; }
        public string Days3 { get; set; }
        public string Holidays1 { get; set; }
        public string Holidays2 { get; set; }
        public string Holidays3 { get; set; }
        public string RID { get; set; }
        public string Modified { get; set; }
        public string LastModifiedDate { get; set; }

        /// <summary>
        /// Reads all nineteen columns by their bare names; the DataRow indexer throws
        /// ArgumentException if any of them is absent from the row's table.
        /// </summary>
        public static Schedule Map(DataRow row)
        {
            // No conversion is done, so a DateTime column's text follows the current culture's
            // format and a null column yields "" instead of null.
            return new Schedule()
            {
                UnitKey = row["UnitKey"].ToString(),
                ScheduleId = row["ScheduleId"].ToString(),
                ScheduleName = row["ScheduleName"].ToString(),
                Description = row["Description"].ToString(),
                StartTime1 = row["StartTime1"].ToString(),
                StartTime2 = row["StartTime2"].ToString(),
                StartTime3 = row["StartTime3"].ToString(),
                EndTime1 = row["EndTime1"].ToString(),
                EndTime2 = row["EndTime2"].ToString(),
                EndTime3 = row["EndTime3"].ToString(),
                Days1 = row["Days1"].ToString(),
                Days2 = row["Days2"].ToString(),
                Days3 = row["Days3"].ToString(),
                Holidays1 = row["Holidays1"].ToString(),
                Holidays2 = row["Holidays2"].ToString(),
                Holidays3 = row["Holidays3"].ToString(),
                RID = row["RID"].ToString(),
                Modified = row["Modified"].ToString(),
                LastModifiedDate = row["LastModifiedDate"].ToString()
            };
        }
    }
}
