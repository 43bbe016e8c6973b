/*
 * Holds one directory entry's editable fields for binding: a directory code, a phone number, a
 * display name split into last and first parts, and do-not-disturb and call-forward settings.
 * Edits to the code, phone number or name parts raise Required, re-run Validate and broadcast a
 * ClearSaveErrors message through the MVVM Light messenger. Both validation and the padded code
 * display read a maximum digit count from ParentVM.SelectedFacility.UnitSettings, so that chain
 * must be reachable whenever those setters or the DirectoryCodeDisplay getter run. The static Map
 * builds an instance from a DirectoryCodes record, and its assignments run these same setters in
 * order.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using MileNo.Messages;
using RalviTo.Model;
using RalviTo.Utilities;
using MileNo.ViewModels;
using MileNo.Attributes;

namespace MileNo.ViewModels
{
    public sealed class DirectoryCodeViewModel : ViewModelValidationBase
    {
        public DirectoryCodeViewModel()
        {
            // The DoNotSendViewModelPropertyChanged flag is set while the constructor registers
            // the two [Validate] properties with AddPassed and sets defaults, and it is cleared
            // again before the constructor returns.
            DoNotSendViewModelPropertyChanged = true;
            AddPassed("DirectoryCodeDisplay");
            AddPassed("PhoneNumber");
            DoNotListInDirectory = false;
            DoNotSendViewModelPropertyChanged = false;
        }

        /// <summary>
        /// True once any of the directory code, phone number, last name or first name is non-empty,
        /// or the entry is marked do-not-list. For example, FirstNameDisplay "John" alone makes it
        /// true. Reading the two name properties here may parse and cache them from DisplayName.
        /// Both validators pass !Required as their last argument, so that argument is true only for
        /// an entry with none of these filled.
        /// </summary>
        public bool Required
        {
            get { return !string.IsNullOrEmpty(DirectoryCodeDisplay) || !string.IsNullOrEmpty(PhoneNumber) || DoNotListInDirectory || !string.IsNullOrEmpty(LastNameDisplay) || !string.IsNullOrEmpty(FirstNameDisplay); }
        }

        private int? unitKey;
        /// <summary>
        /// Sets and gets the UnitKey property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public int? UnitKey
        {
            get { return unitKey; }
            set
            {
                if (unitKey == value) return;
                unitKey = value;
                RaisePropertyChanged("UnitKey");
            }
        }

        private int? rID;
        /// <summary>
        /// Sets and gets the RID property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public int? RID
        {
            get { return rID; }
            set
            {
                if (rID == value) return;
                rID = value;
                RaisePropertyChanged("RID");
            }
        }

        /// <summary>
        /// Checks the phone number first and then the directory code. It raises PropertyChanged for
        /// each after its check so bindings re-read its state. Every setter of the code, the phone
        /// number and the name parts calls this.
        /// </summary>
        public void Validate()
        {
            ValidatePhone();
            RaisePropertyChanged("PhoneNumber");

            ValidateDirCode();
            RaisePropertyChanged("DirectoryCodeDisplay");
        }

        /// <summary>
        /// Reads ParentVM.SelectedFacility.UnitSettings and, like the DirectoryCodeDisplay
        /// getter, falls back to a maximum of 3 when settings are missing or not an integer.
        /// </summary>
        private void ValidateDirCode()
        {
            var unitSettings = ParentVM.SelectedFacility.UnitSettings;
            int maxDirCode;
            if (unitSettings == null || !int.TryParse(unitSettings.MaxDigitsDirectoryCode, out maxDirCode))
            {
                maxDirCode = 3;
            }
            // The resource text carries a ##CHARS## placeholder that is replaced with the digit
            // limit, so a limit of 3 puts "3" into the message.
            string error = Properties.Resources.DirCodeLenError.Replace("##CHARS##", maxDirCode.ToString());
            // Both checks run on the raw field, not on the padded DirectoryCodeDisplay value, so a
            // stored "7" is checked as "7" rather than "007".
            IsStringNumericValid(_directoryCodeDisplay, "DirectoryCodeDisplay", Properties.Resources.DirCodeNumError, !Required);
            IsLessThenMaxLength(_directoryCodeDisplay, "DirectoryCodeDisplay", maxDirCode, error);
        }

        private string _directoryCodeDisplay;
        [Validate]
        public string DirectoryCodeDisplay
        {
            get
            {
                var unitSettings = ParentVM.SelectedFacility.UnitSettings;
                int maxDirCode;
                if (unitSettings == null || !int.TryParse(unitSettings.MaxDigitsDirectoryCode, out maxDirCode))
                {
                    maxDirCode = 3;
                }
                // Pads the stored code with leading zeros up to the facility's digit count. With a
                // limit of 3, "7" displays as "007". A code already at or over the limit, such as
                // "1234", is shown unchanged, and null or empty shows as an empty string.
                return string.IsNullOrEmpty(_directoryCodeDisplay) ? string.Empty : _directoryCodeDisplay.PadLeft(maxDirCode, '0');
            }
            set
            {
                if (string.Equals(_directoryCodeDisplay, value, StringComparison.Ordinal)) return;
                // Any real change marks data as entered, including one that comes from Map or from
                // the DirectoryCode setter.
                DataEntered = true;
                _directoryCodeDisplay = value;
                // Required and DirectoryCode are both derived from this field, so their listeners
                // are notified before validation runs.
                RaisePropertyChanged("Required");
                RaisePropertyChanged("DirectoryCode");
                RaisePropertyChanged("DirectoryCodeDisplay");
                Validate();
                // Sent after validation, so pending save errors are cleared on every edit of the
                // code.
                Messenger.Default.Send(new ClearSaveErrors());
            }
        }

        /// <summary>
        /// Sets and gets the DirectoryCode property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? DirectoryCode
        {
            get
            {
                short dirCode;
                // Parsed from the raw field on each read. "007" gives 7, while non-numeric text or
                // a number beyond short's range, such as "40000", gives null.
                if (short.TryParse(_directoryCodeDisplay, out dirCode))
                {
                    return dirCode;
                }
                return null;
            }
            set
            {
                // Compares against the parsed current value, so setting 7 while the field holds
                // "007" returns here without changing anything.
                if (DirectoryCode == value) return;
                // A null value becomes an empty string through Nullable's ToString, which clears
                // the code. The DirectoryCodeDisplay setter already raises DirectoryCode, so the
                // next line raises it a second time.
                DirectoryCodeDisplay = value.ToString();
                RaisePropertyChanged("DirectoryCode");
            }
        }

        private string _phoneNumber;
        /// <summary>
        /// Sets and gets the PhoneNumber property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        [Validate]
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal)) return;
                DataEntered = true;
                _phoneNumber = value;
                RaisePropertyChanged("Required");
                RaisePropertyChanged("PhoneNumber");
                Validate();
                Messenger.Default.Send(new ClearSaveErrors());
            }
        }

        private void ValidatePhone()
        {
            // The phone number is checked only for presence. The last argument is true exactly
            // when none of the fields listed in Required is filled.
            IsNotNull(_phoneNumber, "PhoneNumber", Properties.Resources.PhoneNumberMissing, !Required);
        }

        private string extension;
        /// <summary>
        /// Sets and gets the Extension property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string Extension
        {
            get { return extension; }
            set
            {
                if (string.Equals(extension, value, StringComparison.Ordinal)) return;
                extension = value;
                RaisePropertyChanged("Extension");
            }
        }

        private short? timeDelay;
        /// <summary>
        /// Sets and gets the TimeDelay property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? TimeDelay
        {
            get { return timeDelay; }
            set
            {
                if (timeDelay == value) return;
                timeDelay = value;
                RaisePropertyChanged("TimeDelay");
            }
        }

        private short? dNDScheduleID;
        /// <summary>
        /// Sets and gets the DNDScheduleID property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? DNDScheduleID
        {
            get { return dNDScheduleID; }
            set
            {
                if (dNDScheduleID == value) return;
                dNDScheduleID = value;
                RaisePropertyChanged("DNDScheduleID");
            }
        }

        private bool _isDNDChecked;
        /// <summary>
        /// Sets and gets the IsDNDChecked property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsDNDChecked
        {
            get { return _isDNDChecked; }
            set
            {
                if (_isDNDChecked == value) return;
                _isDNDChecked = value;
                RaisePropertyChanged("IsDNDChecked");
                // Toggling do-not-disturb clears pending save errors but runs no validation and
                // leaves DataEntered as it is.
                Messenger.Default.Send(new ClearSaveErrors());
            }
        }

        private short? cFScheduleID;
        /// <summary>
        /// Sets and gets the CFScheduleID property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? CFScheduleID
        {
            get { return cFScheduleID; }
            set
            {
                if (cFScheduleID == value) return;
                cFScheduleID = value;
                RaisePropertyChanged("CFScheduleID");
            }
        }

        private bool isCFChecked;
        /// <summary>
        /// Sets and gets the IsCFChecked property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsCFChecked
        {
            get { return isCFChecked; }
            set
            {
                if (isCFChecked == value) return;
                isCFChecked = value;
                RaisePropertyChanged("IsCFChecked");
            }
        }

        private string cFPhoneNumber;
        /// <summary>
        /// Sets and gets the CFPhoneNumber property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CFPhoneNumber
        {
            get { return cFPhoneNumber; }
            set
            {
                if (string.Equals(cFPhoneNumber, value, StringComparison.Ordinal)) return;
                cFPhoneNumber = value;
                RaisePropertyChanged("CFPhoneNumber");
            }
        }

        private string cFExtension;
        /// <summary>
        /// Sets and gets the CFExtension property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CFExtension
        {
            get { return cFExtension; }
            set
            {
                if (string.Equals(cFExtension, value, StringComparison.Ordinal)) return;
                cFExtension = value;
                RaisePropertyChanged("CFExtension");
            }
        }

        private short? cFTimeDelay;
        /// <summary>
        /// Sets and gets the CFTimeDelay property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? CFTimeDelay
        {
            get { return cFTimeDelay; }
            set
            {
                if (cFTimeDelay == value) return;
                cFTimeDelay = value;
                RaisePropertyChanged("CFTimeDelay");
            }
        }

        private DateTime? lastModifiedDate;
        /// <summary>
        /// Sets and gets the LastModifiedDate property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get { return lastModifiedDate; }
            set
            {
                if (lastModifiedDate == value) return;
                lastModifiedDate = value;
                RaisePropertyChanged("LastModifiedDate");
            }
        }

        private bool active;
        /// <summary>
        /// Sets and gets the Active property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool Active
        {
            get { return active; }
            set
            {
                if (active == value) return;
                active = value;
                RaisePropertyChanged("Active");
            }
        }

        private DateTime? startDate;
        /// <summary>
        /// Sets and gets the StartDate property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public DateTime? StartDate
        {
            get { return startDate; }
            set
            {
                if (startDate == value) return;
                startDate = value;
                RaisePropertyChanged("StartDate");
            }
        }

        private DateTime? endDate;
        /// <summary>
        /// Sets and gets the EndDate property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public DateTime? EndDate
        {
            get { return endDate; }
            set
            {
                if (endDate == value) return;
                endDate = value;
                RaisePropertyChanged("EndDate");
            }
        }

        #region Mapping properties
        private string _firstNameDisplay;
        public string FirstNameDisplay
        {
            get
            {
                // The parsed name is cached in the field. Parsing from DisplayName happens only
                // while the field is null, so after the first read, even one that yields an empty
                // string, later DisplayName changes leave this value unchanged until the setter is
                // used.
                if (_firstNameDisplay == null)
                {
                    _firstNameDisplay = ParseFirstNameDisplay();
                }
                return _firstNameDisplay;
            }
            set
            {
                if (string.Equals(_firstNameDisplay, value, StringComparison.Ordinal)) return;
                _firstNameDisplay = value;
                RaisePropertyChanged("Required");
                RaisePropertyChanged("FirstNameDisplay");
                Messenger.Default.Send(new ClearSaveErrors());
                // Unlike the code and phone setters, this setter does not set DataEntered, and it
                // sends ClearSaveErrors before it validates rather than after.
                Validate();
            }
        }

        private string ParseFirstNameDisplay()
        {
            // Takes the text after the first comma: "Smith, John" gives "John". With no comma it
            // takes the text after the first space with every space removed, so "Mary Ann Lee"
            // gives "AnnLee". A separator at index 0 does not count, and a name with neither
            // separator gives an empty string.
            if (!string.IsNullOrEmpty(DisplayName))
            {
                var idx = DisplayName.IndexOf(',');
                if (idx > 0)
                {
                    return DisplayName.Substring(idx, DisplayName.Length - idx).Replace(", ", string.Empty).Replace(",", string.Empty);
                }
                idx = DisplayName.IndexOf(' ');
                if (idx > 0)
                {
                    return DisplayName.Substring(idx, DisplayName.Length - idx).Replace(" ", string.Empty);
                }
            }
            return string.Empty;
        }

        private string _lastNameDisplay;
        public string LastNameDisplay
        {
            get
            {
                // Cached the same way as FirstNameDisplay: parsing happens only while the field is
                // null.
                if (_lastNameDisplay == null)
                {
                    _lastNameDisplay = ParseLastNameDisplay();
                }
                return _lastNameDisplay;
            }
            set
            {
                if (string.Equals(_lastNameDisplay, value, StringComparison.Ordinal)) return;
                _lastNameDisplay = value;
                RaisePropertyChanged("Required");
                RaisePropertyChanged("LastNameDisplay");
                Messenger.Default.Send(new ClearSaveErrors());
                Validate();
            }
        }

        private string ParseLastNameDisplay()
        {
            // Returns the text before the first comma, or failing that the text before the first
            // space. "Smith, John" gives "Smith" and "Mary Ann Lee" gives "Mary". A separator at
            // index 0 is ignored, as in ParseFirstNameDisplay, so both split at the same point.
            if (!string.IsNullOrEmpty(DisplayName))
            {
                var idx = DisplayName.IndexOf(',');
                if (idx > 0)
                {
                    return DisplayName.Substring(0, idx);
                }
                idx = DisplayName.IndexOf(' ');
                if (idx > 0) return DisplayName.Substring(0, idx);
            }
            return string.Empty;
        }

        public void SetDisplayName(string firstName, string lastName)
        {
            // The parameters come first name first, but the stored form puts the last name first.
            DisplayName = AddCommaIfNeeded(firstName, lastName);
        }

        public static string AddCommaIfNeeded(string first, string last)
        {
            // Builds the "last, first" form: ("John", "Smith") gives "Smith, John". The separator
            // is added only when both parts are non-empty, so ("", "Smith") gives "Smith" and
            // ("John", null) gives "John". The two Parse methods split this form back apart at the
            // comma.
            return last + (!string.IsNullOrEmpty(first) && !string.IsNullOrEmpty(last) ? ", " : string.Empty) + first;
        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (string.Equals(_displayName, value, StringComparison.Ordinal)) return;
                _displayName = value;
                // Notifies the derived name properties, but because their getters cache, they
                // return a new split only while their fields are still null.
                RaisePropertyChanged("FirstNameDisplay");
                RaisePropertyChanged("Required");
                RaisePropertyChanged("LastNameDisplay");
                RaisePropertyChanged("DisplayName");
            }
        }

        private int? oldDirectoryCode;
        public int? OldDirectoryCode
        {
            get { return oldDirectoryCode; }
            set
            {
                if (oldDirectoryCode == value) return;
                oldDirectoryCode = value;
                RaisePropertyChanged("OldDirectoryCode");
            }
        }

        private short? modified;
        public short? Modified
        {
            get { return modified; }
            set
            {
                if (modified == value) return;
                modified = value;
                RaisePropertyChanged("Modified");
            }
        }

        private bool _doNotListInDirectory;
        public bool DoNotListInDirectory
        {
            get { return _doNotListInDirectory; }
            set
            {
                if (_doNotListInDirectory == value) return;
                _doNotListInDirectory = value;
                RaisePropertyChanged("Required");
                RaisePropertyChanged("DoNotListInDirectory");
                // Marking the entry do-not-list hides both the directory code and the display
                // name, and clearing the mark shows both again. Required also stays true while the
                // mark is set.
                ShowDirectoryCode = !value;
                ShowDisplayName = !value;
            }
        }

        /// <summary>
        /// Defaults to visible. Within this class, only the DoNotListInDirectory setter changes it.
        /// </summary>
        private bool _showDisplayName = true;
        public bool ShowDisplayName
        {
            get { return _showDisplayName; }
            set
            {
                if (_showDisplayName == value) return;
                _showDisplayName = value;
                RaisePropertyChanged("ShowDisplayName");
            }
        }

        private bool _showDirectoryCode = true;
        public bool ShowDirectoryCode
        {
            get { return _showDirectoryCode; }
            set
            {
                if (_showDirectoryCode == value) return;
                _showDirectoryCode = value;
                RaisePropertyChanged("ShowDirectoryCode");
            }
        }
        #endregion

        #region Mappers
        public static DirectoryCodeViewModel Map(DirectoryCodes d)
        {
            var directoryCode = new DirectoryCodeViewModel();
            // A null record, or one whose DirectoryCode is null, yields an instance with default
            // values rather than null.
            if (d != null && d.DirectoryCode != null)
            {
                bool disp = d.ShowDisplayName.ToValueOrDefault<bool>();
                bool dir = d.ShowDirectoryCode.ToValueOrDefault<bool>();
                directoryCode.UnitKey = d.UnitKey.ToValueOrDefault<int?>();
                directoryCode.RID = d.RID.ToValueOrDefault<int?>();
                // Each assignment goes through its property setter. Setting DirectoryCode and then
                // PhoneNumber therefore marks DataEntered, sends ClearSaveErrors and runs Validate
                // against only the fields assigned so far, so the code is validated before the
                // phone number is present.
                directoryCode.DirectoryCode = d.DirectoryCode.ToValueOrDefault<short?>();
                directoryCode.PhoneNumber = d.PhoneNumber;
                directoryCode.Extension = d.Extension;
                directoryCode.TimeDelay = d.TimeDelay.ToValueOrDefault<short?>();
                directoryCode.DNDScheduleID = d.DNDScheduleID.ToValueOrDefault<short?>();
                directoryCode.IsDNDChecked = d.IsDNDChecked.ToValueOrDefault<bool>();
                directoryCode.CFScheduleID = d.CFScheduleID.ToValueOrDefault<short?>();
                directoryCode.IsCFChecked = d.IsCFChecked.ToValueOrDefault<bool>();
                directoryCode.CFPhoneNumber = d.CFPhoneNumber;
                directoryCode.CFExtension = d.CFExtension;
                directoryCode.CFTimeDelay = d.CFTimeDelay.ToValueOrDefault<short?>();
                directoryCode.LastModifiedDate = d.LastModifiedDate.ToValueOrDefault<DateTime?>();
                directoryCode.Active = d.Active.ToValueOrDefault<bool>();
                directoryCode.StartDate = d.StartDate.ToValueOrDefault<DateTime?>();
                directoryCode.EndDate = d.EndDate.ToValueOrDefault<DateTime?>();
                // FirstNameDisplay and LastNameDisplay are not assigned here. They are parsed from
                // DisplayName when read while their fields are still null.
                directoryCode.DisplayName = d.DisplayName;
                directoryCode.OldDirectoryCode = d.OldDirectoryCode.ToValueOrDefault<int?>();
                directoryCode.Modified = d.Modified.ToValueOrDefault<short?>();
                // The entry counts as do-not-list when either flag is false. ShowDisplayName true
                // with ShowDirectoryCode false gives true, which then hides both parts through the
                // DoNotListInDirectory setter. Only both flags true gives false.
                directoryCode.DoNotListInDirectory = (!disp || !dir);
            }
            return directoryCode;
        }
        #endregion

    }
}
