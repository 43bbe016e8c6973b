/*
 * Copies a Schedule record from the RalviTo.Model layer into a flat object of string properties
 * that the service layer can pass around. Each of the three numbered slots for start time, end
 * time, days and holidays is carried over on its own, with no conversion or checking.
 */
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public class ScheduleServiceModel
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

       /// <summary>
       /// This is a straight field-for-field assignment with no conversion, so null fields stay
       /// null. A null member throws NullReferenceException on the first property read.
       /// </summary>
       public static ScheduleServiceModel Map(Schedule member)
       {
           return new ScheduleServiceModel()
           {
               UnitKey = member.UnitKey,
               ScheduleId = member.ScheduleId,
               ScheduleName = member.ScheduleName,
               Description = member.Description,
               StartTime1 = member.StartTime1,
               StartTime2 = member.StartTime2,
               StartTime3 = member.StartTime3,
               EndTime1 = member.EndTime1,
               EndTime2 = member.EndTime2,
               EndTime3 = member.EndTime3,
               Days1 = member.Days1,
               Days2 = member.Days2,
               Days3 = member.Days3,
               Holidays1 = member.Holidays1,
               Holidays2 = member.Holidays2,
               Holidays3 = member.Holidays3,
               RID = member.RID
           };
       }
    }

    
}
