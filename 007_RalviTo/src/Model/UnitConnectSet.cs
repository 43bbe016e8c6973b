/*
 * Holds one connection-set record with its modem settings and builds it from a DataRow. Map reads
 * text columns through ToString and numeric and date columns through ToValueOrDefault. RID and
 * LastModifiedDate are plain int and DateTime here, while the other numbers are nullable, so those
 * two always carry a value once mapped.
 */
using System;
using System.Security;
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class UnitConnectSet
    {
        /// <summary>
        /// The parameterless constructor sets nothing, so every property stays at its type default
        /// until assigned.
        /// </summary>
        public UnitConnectSet()
        {

        }

        public string ConnectSet { get; set; }

        public Nullable<short> ConnectType { get; set; }

        public Nullable<short> PortNumber { get; set; }

        public string ModemModelName { get; set; }

        public Nullable<int> ModemSpeed { get; set; }

        public string ModemInit { get; set; }

        public string ModemPostInit { get; set; }

        public Nullable<short> ModemSpeakerVolume { get; set; }

        /// <summary>
        /// Non-nullable, unlike the other numeric properties, so a missing value cannot be told
        /// apart from whatever ToValueOrDefault returns.
        /// </summary>
        public int RID { get; set; }

        public DateTime LastModifiedDate { get; set; }

        public String ConnectSetType { get; set; }

        /// <summary>
        /// Reads eleven columns by bare name; the DataRow indexer throws ArgumentException if any
        /// is absent, and text columns holding DBNull become "".
        /// </summary>
        public static UnitConnectSet Map(DataRow row)
        {           
            return new UnitConnectSet()
            {
                ConnectSet = row["ConnectSet"].ToString(),
                ConnectType = row["ConnectType"].ToValueOrDefault<Nullable<short>>(),
                PortNumber = row["PortNumber"].ToValueOrDefault<Nullable<short>>(),
                ModemModelName = row["ModemModelName"].ToString(),
                ModemSpeed =  row["ModemSpeed"].ToValueOrDefault<Nullable<int>>(),
                ModemInit = row["ModemInit"].ToString(),
                ModemPostInit = row["ModemPostInit"].ToString(),
                ModemSpeakerVolume = row["ModemSpeakerVolume"].ToValueOrDefault<Nullable<short>>(),
                RID = row["RID"].ToValueOrDefault<int>(),
                LastModifiedDate = row["LastModifiedDate"].ToValueOrDefault<DateTime>(),
                ConnectSetType = row["ConnectSetType"].ToString()
            };
        }
    }
}
