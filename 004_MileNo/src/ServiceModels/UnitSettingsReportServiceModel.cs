/*
 * Flattens a unit's stored settings record into a report model made of string fields, optionally
 * with the group the unit belongs to. The static Map copies each setting value across one-to-one,
 * with no conversion or validation, so every property holds exactly what the source record held,
 * nulls included. Group data is filled only when a non-empty member sequence is passed. In that
 * case the group key comes from the first member, and each member becomes its own service model
 * through that type's Map. Without members, both group properties stay null.
 */
using System.Collections.Generic;
using System.Linq;
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    /// <summary>
    /// Report shape for one unit; every setting is held as a string, so callers that need numbers,
    /// flags or dates must parse them themselves.
    /// </summary>
    public class UnitSettingsReportServiceModel
    {
        /// <summary>
        /// Not read from the setting; Map sets it only from the first group member, so it stays
        /// null when no members are passed in.
        /// </summary>
        public string UnitGroupKey { get; set; }
        /// <summary>
        /// Copied straight from the setting, and the only key Map fills on every call.
        /// </summary>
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
        /// <summary>
        /// Kept as text like the other fields; no date parsing or format check happens on the way
        /// through Map.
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
        public string Allow26bitCards { get; set; }
        public string RetryDelay { get; set; }
        /// <summary>
        /// Copied as-is like its neighbours; Map does not compare the Old values with the current
        /// ones.
        /// </summary>
        public string OldRingsBeforeAnswer { get; set; }
        public string OldAlternatePrefix { get; set; }
        public string UnitType { get; set; }
        public string CredentialTypes { get; set; }
        public string OldOverrideAnswerServiceRings { get; set; }
        public string MaxLinkID { get; set; }
        public string MaxGroupID { get; set; }
        /// <summary>
        /// Carried as a string, so its format is whatever the source record stores.
        /// </summary>
        public string LastModifiedDate { get; set; }
        public string SystemBeepLevel { get; set; }
        public string SystemSpeakerLevel { get; set; }
        public string AllDoorAccessMessage { get; set; }
        public string MicSpeakerEcho { get; set; }
        public string ResidentEcho { get; set; }
        public string TelcoEcho { get; set; }
        public string ModemSpeed { get; set; }
        /// <summary>
        /// Null when no members were supplied, otherwise a list already built, so enumerating it
        /// again does not rerun the member mapping.
        /// </summary>
        public IEnumerable<UnitGroupMemberServiceModel> GroupMembers { get; set; }
        
        /// <summary>
        /// The members parameter defaults to null so callers without group data can pass only the
        /// setting. A null setting throws a NullReferenceException at the first property read.
        /// </summary>
        public static UnitSettingsReportServiceModel Map(UnitSetting setting, IEnumerable<UnitGroupMember> groupMembers = null)
        {
            var response = new UnitSettingsReportServiceModel();

            // The assignments follow the property order but skip UnitGroupKey and GroupMembers,
            // which come only from the group data below.
            response.UnitKey = setting.UnitKey;
            response.AccessGrantedBeeps = setting.AccessGrantedBeeps;
            response.AntiPassback = setting.AntiPassback;
            response.AntiPassbackInterval = setting.AntiPassbackInterval;
            response.AntiPassbackReset = setting.AntiPassbackReset;
            response.AutoUnlockEnabled = setting.AutoUnlockEnabled;
            response.DaylightSavings = setting.DaylightSavings;
            response.DirectCommands = setting.DirectCommands;
            response.DistinctiveRing = setting.DistinctiveRing;
            response.MaxDigitsDirectoryCode = setting.MaxDigitsDirectoryCode;
            response.MaxDigitsEntryCode = setting.MaxDigitsEntryCode;
            response.MaxKeypadErrors = setting.MaxKeypadErrors;
            response.MaxRingCount = setting.MaxRingCount;
            response.OverrideAnswerServiceRings = setting.OverrideAnswerServiceRings;
            response.PBXDigit = setting.PBXDigit;
            response.RingsBeforeAnswer = setting.RingsBeforeAnswer;
            response.SupportCardReaders = setting.SupportCardReaders;
            response.SupportRFReceivers = setting.SupportRFReceivers;
            response.TalkTime = setting.TalkTime;
            response.TelcoMode = setting.TelcoMode;
            response.VoiceMail = setting.VoiceMail;
            response.VolumeMicrophone = setting.VolumeMicrophone;
            response.VolumeSpeaker = setting.VolumeSpeaker;
            response.TimeZoneOffset = setting.TimeZoneOffset;
            response.IgnoreFacilityCode = setting.IgnoreFacilityCode;
            response.CardDefaultFacilityCode = setting.CardDefaultFacilityCode;
            response.RFDefaultFacilityCode = setting.RFDefaultFacilityCode;
            response.CardType = setting.CardType;
            response.RFType = setting.RFType;
            response.RecordDeactivation = setting.RecordDeactivation;
            response.DeactivationDate = setting.DeactivationDate;
            response.DeactivationDays = setting.DeactivationDays;
            response.ConnectSet = setting.ConnectSet;
            response.ConnectSetRings = setting.ConnectSetRings;
            response.RID = setting.RID;
            response.AlternatePrefix = setting.AlternatePrefix;
            response.VisitorCallResponseKeys = setting.VisitorCallResponseKeys;
            response.OnHook = setting.OnHook;
            response.OffHook = setting.OffHook;
            response.CallWaiting = setting.CallWaiting;
            response.Allow26bitCards = setting.Allow26bitCards;
            response.RetryDelay = setting.RetryDelay;
            response.OldRingsBeforeAnswer = setting.OldRingsBeforeAnswer;
            response.OldAlternatePrefix = setting.OldAlternatePrefix;
            response.UnitType = setting.UnitType;
            response.CredentialTypes = setting.CredentialTypes;
            response.OldOverrideAnswerServiceRings = setting.OldOverrideAnswerServiceRings;
            response.MaxLinkID = setting.MaxLinkID;
            response.MaxGroupID = setting.MaxGroupID;
            response.LastModifiedDate = setting.LastModifiedDate;
            response.SystemBeepLevel = setting.SystemBeepLevel;
            response.SystemSpeakerLevel = setting.SystemSpeakerLevel;
            response.AllDoorAccessMessage = setting.AllDoorAccessMessage;
            response.MicSpeakerEcho = setting.MicSpeakerEcho;
            response.ResidentEcho = setting.ResidentEcho;
            response.TelcoEcho = setting.TelcoEcho;
            response.ModemSpeed = setting.ModemSpeed;

            // The null check must come first because Any on a null sequence would throw, and Any
            // keeps First from failing on an empty one. For example, null or an empty list leaves
            // both group properties null, while a list of three gives the first member's key and
            // three mapped members.
            if (groupMembers != null && groupMembers.Any())
            {
                // Only the first member's key is read; the keys of the other members are not
                // compared with it.
                response.UnitGroupKey = groupMembers.First().UnitGroupKey;
                // Each member is passed individually to UnitGroupMemberServiceModel.Map, and
                // ToList runs that mapping immediately rather than deferring it.
                response.GroupMembers = groupMembers.Select(UnitGroupMemberServiceModel.Map).ToList();
            }

            // A new instance is built on every call; nothing is cached or shared between calls.
            return response;
        }
    }
}
