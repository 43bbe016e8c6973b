/*
 * Holds one unit transaction log entry as strings and adds read-only views for display and
 * filtering: a reformatted date and two flags, Alarm and Test. The flags are derived from keywords
 * in TransResult. Map copies the stored fields unchanged; the derived properties are computed on
 * every read, so they reflect later edits to TransDate or TransResult.
 */
using System;
using System.Linq;
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public class UnitTransactionServiceModel
    {
        public string UnitKey { get; set; }
        public string TransDate { get; set; }
        public string TransTime { get; set; }  //TransTime
        public string TransSource { get; set; }
        public string TransDevice { get; set; }
        public string TransDoor { get; set; }
        public string TransCode { get; set; }
        public string TransName { get; set; }
        public string TransResult { get; set; }
        public string RID { get; set; }
        /// <summary>
        /// Parses TransDate with the current culture and re-emits it as a two-digit day,
        /// abbreviated month name and four-digit year. The "/" in the format is replaced by the
        /// culture's date separator. Unparseable text throws FormatException, and a null TransDate
        /// yields DateTime.MinValue's day.
        /// </summary>
        public string DateMonthTimeTransDate { get { return Convert.ToDateTime(this.TransDate).ToString("dd/MMM/yyyy"); } }

        /// <summary>
        /// Upper-casing first makes the match case-insensitive, so "Door alarm" counts. A null
        /// TransResult throws NullReferenceException.
        /// </summary>
        public bool Alarm { get { return this.TransResult.ToUpper().Contains(@"ALARM"); } }
        /// <summary>
        /// True when TransResult contains any one of five diagnostic markers, in any letter case.
        /// Like Alarm, it throws when TransResult is null.
        /// </summary>
        public bool Test { get
            {
                var result = this.TransResult.ToUpper();
                return result.Contains(@"RAM TEST 1") || result.Contains(@"RAM TEST 2") || result.Contains(@"BER TOTAL") || result.Contains(@"BER ERRORS") || result.Contains(@"DIAG TEST");
            } 
        }

        public static UnitTransactionServiceModel Map(UnitTransaction member)
        {
            return new UnitTransactionServiceModel
                       {
                           UnitKey = member.UnitKey,
                           TransDate = member.TransDate,
                           TransTime = member.TransTime,
                           TransSource = member.TransSource,
                           TransDevice = member.TransDevice,
                           TransDoor = member.TransDoor,
                           TransCode = member.TransCode,
                           TransName = member.TransName,
                           TransResult = member.TransResult,
                           RID = member.RID

                       };
        }
    }
}
