/*
 * Holds one relay group row built from a DataRow. Numeric IDs are converted with ToValueOrDefault
 * into nullable ints, and the other columns, including the flag-like AutoSensor, are kept as their
 * ToString text.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class UnitRelayGroup
    {
        public string UnitKey { get; set; }
        public int? RelayGroupId { get; set; }
        public string RelayGroupName { get; set; }
        /// <summary>
        /// Kept as raw text. RelayGroupRepository.UpdateRelayGroup writes this value back
        /// unchanged, so its format belongs to whoever reads it.
        /// </summary>
        public string RelaysSelected { get; set; }
        public int? RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }
        public string AutoSensor { get; set; }

        public static UnitRelayGroup Map(DataRow row)
        {
            var unitRelayGroup = new UnitRelayGroup
            {
                UnitKey = row["UnitKey"].ToString(),
                RelayGroupId = row["RelayGroupId"].ToValueOrDefault<int?>(),
                RelayGroupName = row["RelayGroupName"].ToString(),
                RelaysSelected = row["RelaysSelected"].ToString(),
                RID = row["RID"].ToValueOrDefault<int?>(),
                LastModifiedDate = row["LastModifiedDate"].ToString(),
                Modified = row["Modified"].ToString(),
                AutoSensor = row["AutoSensor"].ToString()
            };

            return unitRelayGroup;
        }
    }
}
