/*
 * Holds one unit's settings as plain strings and builds it from an ADO.NET DataRow. Map reads each
 * column by a name string that matches the property name and converts the value with ToString. It
 * fills the new object in a single initializer, so every setting arrives as text and any parsing
 * into numbers, flags or dates is left to the caller. Because each value is looked up by column
 * name, the row must carry every column Map lists, even ones a caller never reads.
 */
using System.Data;

namespace RalviTo.Model
{
    /// <summary>
    /// Unit Setting Class
    /// </summary>
    public class UnitSetting
    {
        /// <summary>
        /// Filled from the UnitKey column like every other property. Nothing here checks that it is
        /// non-empty or unique, so a row whose key is NULL still yields an object, with an empty
        /// UnitKey.
        /// </summary>
        public string UnitKey { get; set; }
        public string AccessGrantedBeeps { get; set; }
        public string AntiPassback { get; set; }
        /// <summary>
        /// If the source column holds a number, the property gets its ToString form, so 30 becomes
        /// "30". Callers must parse it back before doing arithmetic.
        /// </summary>
        public string AntiPassbackInterval { get; set; }
        public string AntiPassbackReset { get; set; }
        public string AutoUnlockEnabled { get; set; }
        public string DaylightSavings { get; set; }
        public string DirectCommands { get; set; }
        public string DistinctiveRing { get; set; }
        public string MaxDigitsDirectoryCode { get; set; }
        public string MaxDigitsEntryCode { get; set; }
        public string MaxKeypadErrors { get; set; }
        public string MaxRingCount { get; set; }
        public string OverrideAnswerServiceRings { get; set; }
        public string PBXDigit { get; set; }
        public string RingsBeforeAnswer { get; set; }
        public string SupportCardReaders { get; set; }
        public string SupportRFReceivers { get; set; }
        public string TalkTime { get; set; }
        public string TelcoMode { get; set; }
        public string VoiceMail { get; set; }
        public string VolumeMicrophone { get; set; }
        public string VolumeSpeaker { get; set; }
        public string TimeZoneOffset { get; set; }
        public string IgnoreFacilityCode { get; set; }
        public string CardDefaultFacilityCode { get; set; }
        public string RFDefaultFacilityCode { get; set; }
        public string CardType { get; set; }
        public string RFType { get; set; }
        public string RecordDeactivation { get; set; }
        /// <summary>
        /// If the column is a date type, ToString formats it with the current culture. The same
        /// stored value can therefore read differently on machines with other regional settings, so
        /// parse it with that culture in mind.
        /// </summary>
        public string DeactivationDate { get; set; }
        public string DeactivationDays { get; set; }
        public string ConnectSet { get; set; }
        public string ConnectSetRings { get; set; }
        public string RID { get; set; }
        public string AlternatePrefix { get; set; }
        public string VisitorCallResponseKeys { get; set; }
        public string OnHook { get; set; }
        public string OffHook { get; set; }
        public string CallWaiting { get; set; }
        /// <summary>
        /// If the column is a bit or boolean type, ToString gives "True" or "False", not "1" or
        /// "0". Any string comparison against this value must match that text and casing.
        /// </summary>
        public string Allow26bitCards { get; set; }
        public string RetryDelay { get; set; }
        /// <summary>
        /// Read from its own column, separate from RingsBeforeAnswer. Map copies both as they stand
        /// and does not relate one value to the other.
        /// </summary>
        public string OldRingsBeforeAnswer { get; set; }
        public string OldAlternatePrefix { get; set; }
        public string UnitType { get; set; }
        public string CredentialTypes { get; set; }
        public string OldOverrideAnswerServiceRings { get; set; }
        public string MaxLinkID { get; set; }
        public string MaxGroupID { get; set; }
        /// <summary>
        /// Gets the same culture-dependent text as DeactivationDate whenever the source column
        /// holds a DateTime.
        /// </summary>
        public string LastModifiedDate { get; set; }
        public string SystemBeepLevel { get; set; }
        public string SystemSpeakerLevel { get; set; }
        public string AllDoorAccessMessage { get; set; }
        public string MicSpeakerEcho { get; set; }
        public string ResidentEcho { get; set; }
        public string TelcoEcho { get; set; }
        /// <summary>
        /// The link between each property and its column exists only through the name string in
        /// Map. Renaming a property here without changing the matching key in Map, or the column in
        /// the source query, breaks that mapping.
        /// </summary>
        public string ModemSpeed { get; set; }
       

        /// <summary>
        /// Map <see cref="DataRow"/> to an <see cref="UnitSetting"/> object
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static UnitSetting Map(DataRow row)
        {
            // Each lookup uses the DataRow string indexer, which throws ArgumentException when the
            // row's table lacks that column. One missing or renamed column therefore fails the
            // whole Map call rather than leaving a single property null. A column holding DBNull
            // comes out as an empty string, because DBNull.ToString returns one, so a NULL and a
            // genuinely empty value cannot be told apart afterwards. For example, an integer 3 in
            // TalkTime becomes "3", and a NULL in RID becomes "".
            return new UnitSetting
            {
                UnitKey = row["UnitKey"].ToString(),                
                AccessGrantedBeeps = row["AccessGrantedBeeps"].ToString(),
                AntiPassback = row["AntiPassback"].ToString(),
                AntiPassbackInterval = row["AntiPassbackInterval"].ToString(),
                AntiPassbackReset = row["AntiPassbackReset"].ToString(),
                AutoUnlockEnabled = row["AutoUnlockEnabled"].ToString(),
                DaylightSavings = row["DaylightSavings"].ToString(),
                DirectCommands = row["DirectCommands"].ToString(),
                DistinctiveRing = row["DistinctiveRing"].ToString(),
                MaxDigitsDirectoryCode = row["MaxDigitsDirectoryCode"].ToString(),
                MaxDigitsEntryCode = row["MaxDigitsEntryCode"].ToString(),
                MaxKeypadErrors = row["MaxKeypadErrors"].ToString(),
                MaxRingCount = row["MaxRingCount"].ToString(),
                OverrideAnswerServiceRings = row["OverrideAnswerServiceRings"].ToString(),
                PBXDigit = row["PBXDigit"].ToString(),
                RingsBeforeAnswer = row["RingsBeforeAnswer"].ToString(),
                SupportCardReaders = row["SupportCardReaders"].ToString(),
                SupportRFReceivers = row["SupportRFReceivers"].ToString(),
                TalkTime = row["TalkTime"].ToString(),
                TelcoMode = row["TelcoMode"].ToString(),
                VoiceMail = row["VoiceMail"].ToString(),
                VolumeMicrophone = row["VolumeMicrophone"].ToString(),
                VolumeSpeaker = row["VolumeSpeaker"].ToString(),
                TimeZoneOffset = row["TimeZoneOffset"].ToString(),
                IgnoreFacilityCode = row["IgnoreFacilityCode"].ToString(),
                CardDefaultFacilityCode = row["CardDefaultFacilityCode"].ToString(),
                RFDefaultFacilityCode = row["RFDefaultFacilityCode"].ToString(),
                CardType = row["CardType"].ToString(),
                RFType = row["RFType"].ToString(),
                RecordDeactivation = row["RecordDeactivation"].ToString(),
                DeactivationDate = row["DeactivationDate"].ToString(),
                DeactivationDays = row["DeactivationDays"].ToString(),
                ConnectSet = row["ConnectSet"].ToString(),
                ConnectSetRings = row["ConnectSetRings"].ToString(),
                RID = row["RID"].ToString(),
                AlternatePrefix = row["AlternatePrefix"].ToString(),
                VisitorCallResponseKeys = row["VisitorCallResponseKeys"].ToString(),
                OnHook = row["OnHook"].ToString(),
                OffHook = row["OffHook"].ToString(),
                CallWaiting = row["CallWaiting"].ToString(),
                Allow26bitCards = row["Allow26bitCards"].ToString(),
                RetryDelay = row["RetryDelay"].ToString(),
                OldRingsBeforeAnswer = row["OldRingsBeforeAnswer"].ToString(),
                OldAlternatePrefix = row["OldAlternatePrefix"].ToString(),
                UnitType = row["UnitType"].ToString(),
                CredentialTypes = row["CredentialTypes"].ToString(),
                OldOverrideAnswerServiceRings = row["OldOverrideAnswerServiceRings"].ToString(),
                MaxLinkID = row["MaxLinkID"].ToString(),
                MaxGroupID = row["MaxGroupID"].ToString(),
                LastModifiedDate = row["LastModifiedDate"].ToString(),
                SystemBeepLevel = row["SystemBeepLevel"].ToString(),
                SystemSpeakerLevel = row["SystemSpeakerLevel"].ToString(),
                AllDoorAccessMessage = row["AllDoorAccessMessage"].ToString(),
                MicSpeakerEcho = row["MicSpeakerEcho"].ToString(),
                ResidentEcho = row["ResidentEcho"].ToString(),
                TelcoEcho = row["TelcoEcho"].ToString(),
                ModemSpeed = row["ModemSpeed"].ToString()               
            };
        }
    }
}
