/*
 * Turns a UnitRelay into a transfer object of strings. Identifiers, activation time, type and
 * modification fields are converted with ToString, and the relay name and unit key are copied as
 * they are.
 */
using System;
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public class UnitRelayServiceModel
    {
        public string UnitKey { get; set; }
        public string RelayId { get; set; }
        public string RelayName { get; set; }
        public string ActivationTime { get; set; }
        public string Type { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }

        /// <summary>
        /// Each ToString result follows that source type's own formatting, so any culture-dependent
        /// type gives text that varies with the current culture. A null reference among the
        /// converted fields throws NullReferenceException.
        /// </summary>
        public static UnitRelayServiceModel Map(UnitRelay member)
        {
            return new UnitRelayServiceModel()
                       {
                           UnitKey = member.UnitKey,
                           RelayId = member.RelayId.ToString(),
                           RelayName = member.RelayName,
                           ActivationTime = member.ActivationTime.ToString(),
                           Type = member.Type.ToString(),
                           RID = member.RID.ToString(),
                           LastModifiedDate = member.LastModifiedDate.ToString(),
                           Modified = member.Modified.ToString()
                       };
        }
    }
}
