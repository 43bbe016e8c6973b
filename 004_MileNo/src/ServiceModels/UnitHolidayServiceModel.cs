/*
 * Copies a UnitHoliday record into a string-only transfer object, keeping each field, including
 * OldHoliday and the property spelled Modifed, exactly as the source holds it.
 */
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public class UnitHolidayServiceModel
    {
        public string UnitKey { get; set; }

        public string HolidayName { get; set; }

        public string Holiday { get; set; }

        public string Description { get; set; }

        public string RID { get; set; }

        public string LastModifiedDate { get; set; }
        public string Modifed { get; set; }

        public string OldHoliday { get; set; }

        /// <summary>
        /// No value is converted or checked here, so the format of Holiday and LastModifiedDate is
        /// whatever the source supplies. A null member throws NullReferenceException.
        /// </summary>
        public static UnitHolidayServiceModel Map(UnitHoliday member)
        {
            return new UnitHolidayServiceModel()
                       {
                           UnitKey = member.UnitKey,
                           HolidayName = member.HolidayName,
                           Holiday = member.Holiday,
                           Description = member.Description,
                           RID = member.RID,
                           LastModifiedDate = member.LastModifiedDate,
                           Modifed = member.Modifed,
                           OldHoliday = member.OldHoliday
                       };
        }
    }


}
