/*
 * Converts RalviTo.Model domain objects into flat service models whose properties are all strings.
 * Each service model class has a static Map that builds and returns a new instance, copying fields
 * from its source object, or from two sources in the credential report. Non-string source values
 * go through ToString along the way. No state is shared between calls.
 * DirectoryCodeServiceModel.Map is the only Map that checks its argument for null; the others read
 * from their argument directly, so a null argument throws a NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using RalviTo;
using Omu.ValueInjecter;
using MileNoCom;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows;


namespace MileNo.ServiceModels
{
    /// <summary>
    /// String-only copy of an accessory module, with every value turned into text for the service
    /// layer.
    /// </summary>
    public class AccessoryModuleServiceModel
    {
        public string UnitKey { get; set; }
        public string ModuleName { get; set; }
        public string ModuleId { get; set; }
        public string ModuleType { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }
        public string AntiPassBackType { get; set; }

        /// <summary>
        /// UnitKey, ModuleName and ModuleType are copied as they are. The other five values pass
        /// through ToString, so their text is whatever the source type's ToString produces.
        /// </summary>
        public static AccessoryModuleServiceModel Map(RalviTo.Model.AccessoryModule member)
        {
            var container = new AccessoryModuleServiceModel
            {
                UnitKey = member.UnitKey,
                ModuleName = member.ModuleName,
                ModuleId = member.ModuleId.ToString(),
                ModuleType = member.ModuleType,
                RID = member.RID.ToString(),
                LastModifiedDate = member.LastModifiedDate.ToString(),
                Modified = member.Modified.ToString(),
                AntiPassBackType = member.AntiPassBackType.ToString()
            };
            return container;
        }
    }

    /// <summary>
    /// String-only copy of a tenant selection field, giving its grid type, field name and display
    /// settings.
    /// </summary>
    public class TenantSelectionFieldServiceModel
    {
        public string GridType { get; set; }
        public string FieldName { get; set; }
        public string FieldNameDisplay { get; set; }
        public string Display { get; set; }
        public string DisplaySeq { get; set; }
        public string DisplayWidth { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }

        /// <summary>
        /// Every property is assigned directly with no ToString call, so any null in the source
        /// stays null in the result.
        /// </summary>
        public static TenantSelectionFieldServiceModel Map(RalviTo.Model.TenantSelectionField field)
        {
            var container = new TenantSelectionFieldServiceModel
            {
                GridType = field.GridType,
                FieldName = field.FieldName,
                FieldNameDisplay = field.FieldNameDisplay,
                Display = field.Display,
                DisplaySeq = field.DisplaySeq,
                DisplayWidth = field.DisplayWidth,
                RID = field.RID,
                LastModifiedDate = field.LastModifiedDate
            };
            return container;
        }
    }

    /// <summary>
    /// String-only copy of a unit door, giving its relay group, schedules, shared door and attached
    /// module names.
    /// </summary>
    public class UnitDoorServiceModel
    {
        public string UnitKey { get; set; }
        public string DoorId { get; set; }
        public string DoorName { get; set; }
        public string RelayGroupId { get; set; }
        public string ScheduleId { get; set; }
        public string UnlockScheduleId { get; set; }
        public string SharedDoorId { get; set; }
        public string AccModuleNames { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }
        public string PostalLock { get; set; }
        public string ExitDevice { get; set; }
        public string DoorContact { get; set; }


        /// <summary>
        /// DoorId, RelayGroupId, ScheduleId, UnlockScheduleId, RID and Modified pass through
        /// ToString. The remaining eight values, including LastModifiedDate, are copied directly.
        /// </summary>
        public static UnitDoorServiceModel Map(RalviTo.Model.UnitDoor member)
        {
            var container = new UnitDoorServiceModel
            {
                UnitKey = member.UnitKey,
                DoorId = member.DoorId.ToString(),
                DoorName = member.DoorName,
                RelayGroupId = member.RelayGroupId.ToString(),
                ScheduleId = member.ScheduleId.ToString(),
                UnlockScheduleId = member.UnlockScheduleId.ToString(),
                SharedDoorId = member.SharedDoorId,
                AccModuleNames = member.AccModuleNames,
                RID = member.RID.ToString(),
                LastModifiedDate = member.LastModifiedDate,
                Modified = member.Modified.ToString(),
                PostalLock = member.PostalLock,
                ExitDevice = member.ExitDevice,
                DoorContact = member.DoorContact
            };
            return container;
        }
    }

    /// <summary>
    /// Columns shared by credential report rows. This class has no Map of its own. The derived Map
    /// shown below leaves CredentialDisplayType and FacilityCode unset, so they stay null.
    /// </summary>
    public class BaseCredentialReportServiceModel
    {
        public string IDCode { get; set; }
        public string SequenceNumber { get; set; }
        public string ButtonNumber { get; set; }
        public string CredentialDisplayType { get; set; }
        public string CredentialType { get; set; }
        public string PINNO { get; set; }
        public string FacilityCode { get; set; }
        public string AssignedTo { get; set; }
        /// <summary>
        /// Holds the credential bank's RID as text, so a report row can be traced back to its bank
        /// record and its tenant record.
        /// </summary>
        public string CredentialBankRID { get; set; }
        public string TenantRID { get; set; }

    }

    /// <summary>
    /// Report row for a credential that has a tenant assigned, adding the tenant's name parts to
    /// the shared columns.
    /// </summary>
    public class AssignedCredentialReportServiceModel : BaseCredentialReportServiceModel
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddelInitial { get; set; }

        /// <summary>
        /// Merges one credential bank record and the tenant it belongs to into a single row. The
        /// type name comes from CredentialBank.GetCredentialTypeName, and PINNO is always filled
        /// from the bank. IDCode, SequenceNumber and ButtonNumber are filled only when
        /// CredentialType equals 2; for any other type they are null. AssignedTo joins the last
        /// name, first name and middle initial with single spaces, so "X", "Y", "Z" gives "X Y Z".
        /// A null middle initial is treated as empty by string concatenation, so "X", "Y", null
        /// gives "X Y " with a trailing space.
        /// </summary>
        public static AssignedCredentialReportServiceModel Map(RalviTo.Model.CredentialBank bank, RalviTo.Model.Tenant tenant)
        {
            var container = new AssignedCredentialReportServiceModel
            {
                CredentialType = RalviTo.Model.CredentialBank.GetCredentialTypeName(bank.CredentialType),
                IDCode = bank.CredentialType.Equals(2) ? bank.IDCode.ToString() : null,
                SequenceNumber = bank.CredentialType.Equals(2) ? bank.SequenceNumber.ToString() : null,
                ButtonNumber = bank.CredentialType.Equals(2) ? bank.ButtonNumber.ToString() : null,
                PINNO = bank.PINNo.ToString(),
                LastName = tenant.LastName,
                FirstName = tenant.FirstName,
                MiddelInitial = tenant.MiddleInitial,
                CredentialBankRID = bank.RID.ToString(),
                TenantRID = tenant.RID,
                AssignedTo = tenant.LastName + " " + tenant.FirstName + " " + tenant.MiddleInitial
            };

            return container;
        }
    }

    /// <summary>
    /// String-only copy of a directory code entry, including its do-not-disturb settings,
    /// call-forward settings, active window and display flags.
    /// </summary>
    public class DirectoryCodeServiceModel
    {
        public string UnitKey { get; set; }
        public string RID { get; set; }
        public string DirectoryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string Extension { get; set; }
        public string TimeDelay { get; set; }
        public string DNDScheduleID { get; set; }
        public string IsDNDChecked { get; set; }
        public string CFScheduleID { get; set; }
        public string IsCFChecked { get; set; }
        public string CFPhoneNumber { get; set; }
        public string CFExtension { get; set; }
        public string CFTimeDelay { get; set; }
        public string LastModifiedDate { get; set; }
        public string Active { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string DisplayName { get; set; }
        public string OldDirectoryCode { get; set; }
        public string Modified { get; set; }
        public string ShowDisplayName { get; set; }
        public string ShowDirectoryCode { get; set; }

        /// <summary>
        /// Unlike the other Map methods, this one accepts null and returns an instance whose
        /// properties are all null.
        /// </summary>
        public static DirectoryCodeServiceModel Map(RalviTo.Model.DirectoryCodes d)
        {
            DirectoryCodeServiceModel directoryCode = new DirectoryCodeServiceModel();
            if (d != null)
            {
                // UnitKey, RID, DirectoryCode and the four boolean-style flags (IsDNDChecked,
                // IsCFChecked, Active, ShowDisplayName, ShowDirectoryCode) are converted without a
                // null check.
                directoryCode.UnitKey = d.UnitKey.ToString();
                directoryCode.RID = d.RID.ToString();
                directoryCode.DirectoryCode = d.DirectoryCode.ToString();
                directoryCode.PhoneNumber = d.PhoneNumber;
                directoryCode.Extension = d.Extension;
                // Values that may be null become string.Empty instead of null, so callers see ""
                // for a missing delay, schedule, date or old code. Fields copied without
                // conversion, such as PhoneNumber and Extension, can still be null.
                directoryCode.TimeDelay = d.TimeDelay != null ? d.TimeDelay.ToString() : string.Empty;
                directoryCode.DNDScheduleID = d.DNDScheduleID != null ? d.DNDScheduleID.ToString() : string.Empty;
                directoryCode.IsDNDChecked = d.IsDNDChecked.ToString();
                directoryCode.CFScheduleID = d.CFScheduleID != null ? d.CFScheduleID.ToString() : string.Empty;
                directoryCode.IsCFChecked = d.IsCFChecked.ToString();
                directoryCode.CFPhoneNumber = d.CFPhoneNumber;
                directoryCode.CFExtension = d.CFExtension;
                directoryCode.CFTimeDelay = d.CFTimeDelay != null ? d.CFTimeDelay.ToString() : string.Empty;
                directoryCode.LastModifiedDate = d.LastModifiedDate != null ? d.LastModifiedDate.ToString() : string.Empty;
                directoryCode.Active = d.Active.ToString();
                directoryCode.StartDate = d.StartDate != null ? d.StartDate.ToString() : string.Empty;
                directoryCode.EndDate = d.EndDate != null ? d.EndDate.ToString() : string.Empty;
                directoryCode.DisplayName = d.DisplayName;
                // OldDirectoryCode is kept next to DirectoryCode, so both the current code and the
                // earlier code are available to callers.
                directoryCode.OldDirectoryCode = d.OldDirectoryCode != null ? d.OldDirectoryCode.ToString() : string.Empty;
                directoryCode.Modified = d.Modified != null ? d.Modified.ToString() : string.Empty;
                directoryCode.ShowDisplayName = d.ShowDisplayName.ToString();
                directoryCode.ShowDirectoryCode = d.ShowDirectoryCode.ToString();
            }

            return directoryCode;
        }
    }

    /// <summary>
    /// String-only copy of a unit's alarm settings, with three enable flags and three matching Full
    /// values.
    /// </summary>
    public class AlarmServiceModel
    {
        public string UnitKey { get; set; }
        public string EnableAlarm1 { get; set; }
        public string DoorHeldOpen { get; set; }
        public string ForceDoorOpen { get; set; }
        public string StrikesAndOutAlarm { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }
        public string EnableAlarm2 { get; set; }
        public string EnableAlarm3 { get; set; }
        public string Full1 { get; set; }
        public string Full2 { get; set; }
        public string Full3 { get; set; }

        /// <summary>
        /// All thirteen properties are copied directly with no conversion, so their text and any
        /// nulls are exactly as they are in the source Alarm.
        /// </summary>
        public static AlarmServiceModel Map(RalviTo.Model.Alarm member)
        {
            var container = new AlarmServiceModel
            {
                UnitKey = member.UnitKey,
                EnableAlarm1 = member.EnableAlarm1,
                DoorHeldOpen = member.DoorHeldOpen,
                ForceDoorOpen = member.ForceDoorOpen,
                StrikesAndOutAlarm = member.StrikesAndOutAlarm,
                RID = member.RID,
                LastModifiedDate = member.LastModifiedDate,
                Modified = member.Modified,
                EnableAlarm2 = member.EnableAlarm2,
                EnableAlarm3 = member.EnableAlarm3,
                Full1 = member.Full1,
                Full2 = member.Full2,
                Full3 = member.Full3,
            };
            return container;
        }
    }

}
