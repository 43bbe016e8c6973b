/*
 * Holds the settings of one unit as plain strings, so a view can bind to them. The static Map
 * method copies fields one by one from a RalviTo.Model.UnitSetting into a new instance and does no
 * parsing, conversion or validation. A null setting yields null instead of an empty object. After
 * mapping, the instance shares no state with its source and has no behaviour of its own beyond the
 * auto-properties.
 */
namespace MileNo.ViewModels
{
    /// <summary>
    /// Plain data holder with public setters and no change notification, so edits made after
    /// mapping are not pushed to bindings.
    /// </summary>
    public class UnitSettingsViewModel
    {
        #region Properties
        /// <summary>
        /// Every property is a string, so numeric, flag and level values keep whatever text the
        /// source held, and any consumer must parse them itself.
        /// </summary>
        public string UnitGroupKey { get; set; }
        public string UnitKey { get; set; }
        public string AccessGrantedBeeps { get; set; }
        public string AntiPassback { get; set; }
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
        public string Allow26bitCards { get; set; }
        public string RetryDelay { get; set; }
        public string OldRingsBeforeAnswer { get; set; }
        public string OldAlternatePrefix { get; set; }
        public string UnitType { get; set; }
        public string CredentialTypes { get; set; }
        public string OldOverrideAnswerServiceRings { get; set; }
        public string MaxLinkID { get; set; }
        public string MaxGroupID { get; set; }
        public string LastModifiedDate { get; set; }
        public string SystemBeepLevel { get; set; }
        public string SystemSpeakerLevel { get; set; }
        public string AllDoorAccessMessage { get; set; }
        public string MicSpeakerEcho { get; set; }
        public string ResidentEcho { get; set; }
        public string TelcoEcho { get; set; }
        public string ModemSpeed { get; set; }
        #endregion

        /// <summary>
        /// Builds a new instance from the given setting by assigning each matching property with
        /// the same name.
        /// </summary>
        public static UnitSettingsViewModel Map(RalviTo.Model.UnitSetting setting)
        {
            // A null input returns null, so callers must check the result before reading its
            // properties.
            if(setting == null)
                return null;

            // Values are assigned straight across without trimming or defaults, so a null or empty
            // source property stays null or empty here.
            return new UnitSettingsViewModel()
            {
                UnitKey = setting.UnitKey,
                AccessGrantedBeeps = setting.AccessGrantedBeeps,
                AntiPassback = setting.AntiPassback,
                AntiPassbackInterval = setting.AntiPassbackInterval,
                AntiPassbackReset = setting.AntiPassbackReset,
                AutoUnlockEnabled = setting.AutoUnlockEnabled,
                DaylightSavings = setting.DaylightSavings,
                DirectCommands = setting.DirectCommands,
                DistinctiveRing = setting.DistinctiveRing,
                MaxDigitsDirectoryCode = setting.MaxDigitsDirectoryCode,
                MaxDigitsEntryCode = setting.MaxDigitsEntryCode,
                MaxKeypadErrors = setting.MaxKeypadErrors,
                MaxRingCount = setting.MaxRingCount,
                OverrideAnswerServiceRings = setting.OverrideAnswerServiceRings,
                PBXDigit = setting.PBXDigit,
                RingsBeforeAnswer = setting.RingsBeforeAnswer,
                SupportCardReaders = setting.SupportCardReaders,
                SupportRFReceivers = setting.SupportRFReceivers,
                TalkTime = setting.TalkTime,
                TelcoMode = setting.TelcoMode,
                VoiceMail = setting.VoiceMail,
                VolumeMicrophone = setting.VolumeMicrophone,
                VolumeSpeaker = setting.VolumeSpeaker,
                TimeZoneOffset = setting.TimeZoneOffset,
                IgnoreFacilityCode = setting.IgnoreFacilityCode,
                CardDefaultFacilityCode = setting.CardDefaultFacilityCode,
                RFDefaultFacilityCode = setting.RFDefaultFacilityCode,
                CardType = setting.CardType,
                RFType = setting.RFType,
                RecordDeactivation = setting.RecordDeactivation,
                DeactivationDate = setting.DeactivationDate,
                ConnectSet = setting.ConnectSet,
                ConnectSetRings = setting.ConnectSetRings,
                RID = setting.RID,
                AlternatePrefix = setting.AlternatePrefix,
                VisitorCallResponseKeys = setting.VisitorCallResponseKeys,
                OnHook = setting.OnHook,
                OffHook = setting.OffHook,
                CallWaiting = setting.CallWaiting,
                Allow26bitCards = setting.Allow26bitCards,
                RetryDelay = setting.RetryDelay,
                OldRingsBeforeAnswer = setting.OldRingsBeforeAnswer,
                OldAlternatePrefix = setting.OldAlternatePrefix,
                UnitType = setting.UnitType,
                CredentialTypes = setting.CredentialTypes,
                OldOverrideAnswerServiceRings = setting.OldOverrideAnswerServiceRings,
                MaxLinkID = setting.MaxLinkID,
                MaxGroupID = setting.MaxGroupID,
                LastModifiedDate = setting.LastModifiedDate,
                SystemBeepLevel = setting.SystemBeepLevel,
                SystemSpeakerLevel = setting.SystemSpeakerLevel,
                AllDoorAccessMessage = setting.AllDoorAccessMessage,
                MicSpeakerEcho = setting.MicSpeakerEcho,
                ResidentEcho = setting.ResidentEcho,
                TelcoEcho = setting.TelcoEcho,
                ModemSpeed = setting.ModemSpeed,
            };
        }
    }
}
