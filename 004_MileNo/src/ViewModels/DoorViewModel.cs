/*
 * Holds one door's settings as bindable properties and builds them from a RalviTo.Model.UnitDoor
 * record. Map creates an instance, raises the inherited DoNotSendViewModelPropertyChanged flag,
 * copies fourteen fields one by one through the setters, then lowers the flag before returning.
 * Each setter returns early when the value is unchanged and otherwise stores it and raises a
 * change notice under the property's name. IsChecked is the only property Map does not fill.
 */
using System;
using MileNo.Helpers;
using MileNo.Properties;

namespace MileNo.ViewModels
{
    public class DoorViewModel : ViewModelBaseOverride
    {
        #region Private properties

        private string _unitKey;
        private int? _doorId;
        private string _doorName;
        private int _relayGroupId;
        private int _scheduleId;
        private int _unlockScheduleId;
        private string _sharedDoorId;
        private string _accModuleNames;
        private int? _rid;
        private string _lastModifiedDate;
        private string _modified;
        private string _postalLock;
        private string _exitDevice;
        private string _doorContact;

        /// <summary>
        /// Selection state kept only on the view model; Map never sets it, so every mapped door
        /// starts unchecked.
        /// </summary>
        private bool _isChecked;

        #endregion

        #region Public properties

        public string UnitKey
        {
            get { return _unitKey; }
            set
            {
                if (string.Equals(_unitKey, value, StringComparison.Ordinal)) return;
                _unitKey = value;
                RaisePropertyChanged("UnitKey");
            }
        }
        public int? DoorId
        {
            get { return _doorId; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a number as
                // different, so setting null over null raises no notice while null over 5 does;
                // RID uses the same rule.
                if (Nullable.Equals(_doorId, value)) return;
                _doorId = value;
                RaisePropertyChanged("DoorId");
            }
        }
        public string DoorName
        {
            get { return _doorName; }
            set
            {
                if (string.Equals(_doorName, value, StringComparison.Ordinal)) return;
                _doorName = value;
                RaisePropertyChanged("DoorName");
            }
        }
        public int RelayGroupId
        {
            get { return _relayGroupId; }
            set
            {
                // A new instance starts at 0, so mapping a record whose RelayGroupId is 0 stores
                // nothing and raises nothing; the same holds for the other int fields.
                if (_relayGroupId == value) return;
                _relayGroupId = value;
                RaisePropertyChanged("RelayGroupId");
            }
        }
        public int ScheduleId
        {
            get { return _scheduleId; }
            set
            {
                if (_scheduleId == value) return;
                _scheduleId = value;
                RaisePropertyChanged("ScheduleId");
            }
        }
        public int UnlockScheduleId
        {
            get { return _unlockScheduleId; }
            set
            {
                if (_unlockScheduleId == value) return;
                _unlockScheduleId = value;
                RaisePropertyChanged("UnlockScheduleId");
            }
        }
        public string SharedDoorId
        {
            get { return _sharedDoorId; }
            set
            {
                if (string.Equals(_sharedDoorId, value, StringComparison.Ordinal)) return;
                _sharedDoorId = value;
                RaisePropertyChanged("SharedDoorId");
            }
        }
        public string AccModuleNames
        {
            get { return _accModuleNames; }
            set
            {
                if (string.Equals(_accModuleNames, value, StringComparison.Ordinal)) return;
                _accModuleNames = value;
                RaisePropertyChanged("AccModuleNames");
            }
        }
        public int? RID
        {
            get { return _rid; }
            set
            {
                if (Nullable.Equals(_rid, value)) return;
                _rid = value;
                RaisePropertyChanged("RID");
            }
        }
        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set
            {
                if (string.Equals(_lastModifiedDate, value, StringComparison.Ordinal)) return;
                _lastModifiedDate = value;
                RaisePropertyChanged("LastModifiedDate");
            }
        }
        public string Modified
        {
            get { return _modified; }
            set
            {
                if (string.Equals(_modified, value, StringComparison.Ordinal)) return;
                _modified = value;
                RaisePropertyChanged("Modified");
            }
        }
        public string PostalLock
        {
            get { return _postalLock; }
            set
            {
                if (string.Equals(_postalLock, value, StringComparison.Ordinal)) return;
                _postalLock = value;
                RaisePropertyChanged("PostalLock");
            }
        }
        public string ExitDevice
        {
            get { return _exitDevice; }
            set
            {
                if (string.Equals(_exitDevice, value, StringComparison.Ordinal)) return;
                _exitDevice = value;
                RaisePropertyChanged("ExitDevice");
            }
        }

        public string DoorContact
        {
            get {  return _doorContact;  }
            set
            {
                // For strings == compares contents ordinally, so this guard behaves like the
                // string.Equals checks in the other setters.
                if (_doorContact == value) return;
                _doorContact = value;
                RaisePropertyChanged("DoorContact");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked == value) return;
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        #endregion

        #region Map

        /// <summary>
        /// Reads every field of member, so a null member throws a NullReferenceException at the
        /// first assignment.
        /// </summary>
        public static DoorViewModel Map(RalviTo.Model.UnitDoor member)
        {

            // The flag is set before any setter runs so the whole copy happens under it; what the
            // flag changes is decided by the base class ViewModelBaseOverride.
            var viewModel = new DoorViewModel {DoNotSendViewModelPropertyChanged = true};

            viewModel.UnitKey = member.UnitKey;
            viewModel.DoorId = member.DoorId;
            viewModel.DoorName = member.DoorName;
            viewModel.RelayGroupId = member.RelayGroupId;
            viewModel.ScheduleId = member.ScheduleId;
            viewModel.UnlockScheduleId = member.UnlockScheduleId;
            viewModel.SharedDoorId = member.SharedDoorId;
            viewModel.AccModuleNames = member.AccModuleNames;
            viewModel.RID = member.RID;
            viewModel.LastModifiedDate = member.LastModifiedDate;
            viewModel.Modified = member.Modified;
            viewModel.PostalLock = member.PostalLock;
            viewModel.ExitDevice = member.ExitDevice;
            viewModel.DoorContact = member.DoorContact;

            // Cleared only after the last field is copied, so setter calls made on the returned
            // instance run with the flag off.
            viewModel.DoNotSendViewModelPropertyChanged = false;

            return viewModel;
        }

        #endregion
    }
}
