/*
 * Holds one holiday row as plain strings and builds it from a DataRow. Map reads each column by
 * name and stores its ToString text, so a DBNull value becomes an empty string rather than null.
 */
using System.Data;

namespace RalviTo.Model
{
    public class UnitHoliday
    {
        public string UnitKey { get; set; }
        public string HolidayName { get; set; }
        public string Holiday { get; set; }
        public string Description { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        /// <summary>
        /// Filled from the row's Modified column in Map; the property name is used as it stands.
        /// </summary>
        public string Modifed { get; set; }
        public string OldHoliday { get; set; }

        public static UnitHoliday Map(DataRow row)
        {
            var holiday = new UnitHoliday
            {
                UnitKey = row["UnitKey"].ToString(),
                HolidayName = row["HolidayName"].ToString(),
                Holiday = row["Holiday"].ToString(),
                Description = row["Description"].ToString(),
                RID = row["RID"].ToString(),
                LastModifiedDate = row["LastModifiedDate"].ToString(),
                Modifed = row["Modified"].ToString(),
                OldHoliday = row["OldHoliday"].ToString()
            };

            return holiday;
        }
    }
}
