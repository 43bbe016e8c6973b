/*
 * Turns a UnitRelayGroup into a transfer object whose every property is a string, so callers can
 * display or send it without knowing the source types.
 */
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public class UnitRelayGroupServiceModel
    {
        public string UnitKey { get; set; }
        public string RelayGroupId { get; set; }
        public string RelayGroupName { get; set; }
        public string RelaysSelected { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }
        public string AutoSensor { get; set; }

        /// <summary>
        /// Only RelayGroupId and RID go through ToString. The other fields are assigned directly,
        /// so their text form is decided by the source object. Calling ToString on a null reference
        /// would throw here, whereas the directly copied fields just stay null.
        /// </summary>
        public static UnitRelayGroupServiceModel Map(UnitRelayGroup member)
        {
            return new UnitRelayGroupServiceModel()
                       {
                           UnitKey = member.UnitKey,
                           RelayGroupId = member.RelayGroupId.ToString(),
                           RelayGroupName = member.RelayGroupName,
                           RelaysSelected = member.RelaysSelected,
                           RID = member.RID.ToString(),
                           LastModifiedDate = member.LastModifiedDate,
                           Modified = member.Modified,
                           AutoSensor = member.AutoSensor
                       };
        }
    }
}
