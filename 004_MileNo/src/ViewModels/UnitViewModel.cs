/*
 * Turns a Unit and its UnitSetting into one flat view model through the static Map method. The
 * other string properties are plain settable fields that Map leaves unset.
 */
using RalviTo.Model;
using RalviTo.Utilities;

namespace MileNo.ViewModels
{
    public class UnitViewModel
    {
        public string UnitKey { get; set; }
        public string UnitName { get; set; }
        public string UnitPassword { get; set; }
        public string UnitNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Description { get; set; }
        public string TimestampModified { get; set; }
        public string TimestampLastReceive { get; set; }
        public string timestampLastSent { get; set; }
        public string TimestampLastTransactions { get; set; }
        public string RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }
        public string Status { get; set; }
        public string UnitOldPassword { get; set; }
        public string TSite0 { get; set; }
        public string LastDataReceived { get; set; }
        public string FID { get; set; }
        /// <summary>
        /// Nested settings view model. Map is the only code here that fills it.
        /// </summary>
        public UnitSettingsViewModel Settings { get; set; }


        /// <summary>
        /// Copies only the key, name, FID, location and phone fields from unit. Password,
        /// timestamp, status and the remaining strings stay null. Settings is built by passing
        /// setting to UnitSettingsViewModel.Map. Every field is read from unit, so a null unit
        /// throws NullReferenceException.
        /// </summary>
        public static UnitViewModel Map(Unit unit, UnitSetting setting) 
        {
            var unitModel = new UnitViewModel()
            {
                UnitKey = unit.UnitKey,
                UnitName = unit.UnitName,
                FID = unit.FID,
                Country = unit.Country,
                State = unit.State,
                City = unit.City,
                UnitNumber = unit.UnitNumber,
                PhoneNumber = unit.PhoneNumber,
                Settings = UnitSettingsViewModel.Map(setting)
            };

            return unitModel;
        }
    }
}
