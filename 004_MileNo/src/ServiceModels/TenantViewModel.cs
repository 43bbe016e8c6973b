/*
 * Wraps one tenant record for editing and display. Map copies a RalviTo.Model.Tenant into the view
 * model through the property setters, so names and entry code are validated as they arrive, and
 * ToDataModel copies the values back out. ToObjectList reads properties by name to build a table
 * row. Tenant groups are loaded lazily through AccessGroupProvider for the access system that
 * MainWindowViewModel currently selects. The entry-code checks, the group list and the access
 * system all read the selected facility from the service locator, so one must be selected before
 * these run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using RalviTo.Utilities;
using System.Reflection;
using RalviTo.Model;
using Microsoft.Win32;
using MileNo.ViewModels;
using MileNo.Attributes;
using GarveVik.Helpers;
using MileNo.Providers;
using CommonServiceLocator;
using MileNo.Properties;

namespace MileNo.ServiceModels
{
    public class TenantViewModel : ViewModelValidationBase
    {
        /// <summary>
        /// Loads the tenant groups. Its DatabasePath is set from the current facility just before
        /// each load in TenantGroups.
        /// </summary>
        private readonly AccessGroupProvider _provider;
        /// <summary>
        /// Cache for ParentVM. It is filled on first use, so the service locator is asked only once
        /// per instance.
        /// </summary>
        private MainWindowViewModel _parentViewModel;

        /// <summary>
        /// Lazily resolves the main window view model and keeps it. CurrentFacility and
        /// CurrentAccessSystem below query the locator again on every read instead.
        /// </summary>
        public MainWindowViewModel ParentVM
        {
            get { return _parentViewModel ?? (_parentViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>()); }
        }

        public TenantViewModel()
        {
            _provider = new AccessGroupProvider();
            _tenantGroups = new ObservableCollection<TenantGroupViewModel>();
        }

        public string UnitKey
        {
            get
            {
                return _unitKey;
            }
            set
            {
                // An ordinal-equal value returns early, so no change notifications are raised for
                // it.
                if (string.Equals(_unitKey, value, StringComparison.Ordinal))
                    return;
                _unitKey = value;
                // Tells bindings to re-read UnitDirectoryCode as well. That getter only builds a
                // directory code while none exists, so an existing one keeps the UnitKey it was
                // created with.
                RaisePropertyChanged("UnitDirectoryCode");
                RaisePropertyChanged("UnitKey");
            }
        }

        private string _unitKey;

        public string TenantID
        {
            get
            {
                return _tenantId;
            }
            set
            {
                if (string.Equals(_tenantId, value, StringComparison.Ordinal))
                    return;
                _tenantId = value;
                // HasTenantID is derived from TenantID, so it is announced first to keep bindings
                // in step.
                RaisePropertyChanged("HasTenantID");
                RaisePropertyChanged("TenantID");
            }
        }

        private string _tenantId;

        public bool HasTenantID
        {
            get
            {
                // Null and "" both count as having no tenant ID.
                return !string.IsNullOrEmpty(TenantID);
            }
        }

        private bool _isSelectedInView;
        private bool _isFocused;

        public bool IsSelectedInView
        {
            get { return _isSelectedInView; }
            set
            {
                if (_isSelectedInView == value) return;
                _isSelectedInView = value;
                // Passes false as the second argument, unlike most setters here, which use the
                // one-argument form.
                RaisePropertyChanged("IsSelectedInView", false);
            }
        }

        public bool IsFocused
        {
            get { return _isFocused; }
            set
            {
                if (_isFocused == value) return;
                _isFocused = value;
                RaisePropertyChanged("IsFocused", false);
            }
        }

        private string _firstName;
        [Validate]
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
				// Repeating the current value returns before DataEntered is set, so it neither
				// flags the record as edited nor revalidates.
				if (string.Equals(_firstName, value, StringComparison.Ordinal))
					return;
                DataEntered = true;
                // The incoming value is validated before it is stored, against the FirstName key
                // that the Validate attribute marks.
                IsNotNull(value, "FirstName", Resources.MultiResFirstNameError, false);
                _firstName = value;
                RaisePropertyChanged("FirstName");
            }
        }

        private string _lastName;
        [Validate]
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
				if (string.Equals(_lastName, value, StringComparison.Ordinal))
					return;
                DataEntered = true;
                // Same order as FirstName: flag the edit, check for null under the LastName key,
                // then store and notify.
                IsNotNull(value, "LastName", Resources.MultiResLastNameError, false);
                _lastName = value;
                RaisePropertyChanged("LastName");
            }
        }

        private string _entryCode;
        /// <summary>
        /// AllowNull lets the entry code be empty, unlike the two name properties.
        /// </summary>
        [Validate(AllowNull=true)]
        public string EntryCode
        {
            get
            {
                return _entryCode;
            }
            set
            {
				if (string.Equals(_entryCode, value, StringComparison.Ordinal))
					return;
                DataEntered = true;
                // Runs before the format checks, so the in-use message for EntryCode is handled on
                // every real change, whatever the new value.
                PassValidation("EntryCode", Resources.EntryCodeInUseError);
                // Needs ParentVM.SelectedFacility to be set. Map goes through this setter, so
                // mapping a tenant also needs a selected facility.
                var unitSettings = ParentVM.SelectedFacility.UnitSettings;

                // MaxDigitsEntryCode is text. For example "6" turns the placeholder ##CHARS## in
                // the message into 6.
                var charValidatioError = Resources.EntryCodeLenError.Replace("##CHARS##", unitSettings.MaxDigitsEntryCode);
                IsStringNumericValid(value, "EntryCode", Resources.EntryCodeNumError, true);
                // A null code is measured as "0", which is one character, so null always passes
                // the length check. Convert.ToInt16 throws if MaxDigitsEntryCode is not numeric
                // text.
                IsLessThenMaxLength(value ?? "0", "EntryCode", Convert.ToInt16(unitSettings.MaxDigitsEntryCode), charValidatioError);
                _entryCode = value;
                RaisePropertyChanged("EntryCode");
            }
        }

        private string _middleInitial;

        public string MiddleInitial
        {
            get
            {
                return _middleInitial;
            }
            set
            {
				if (string.Equals(_middleInitial, value, StringComparison.Ordinal))
					return;
                _middleInitial = value;
                RaisePropertyChanged("MiddleInitial");
            }
        }

        private string _nameAtUnit;

        public string NameAtUnit
        {
            get
            {
                return _nameAtUnit;
            }
            set
            {
				// The empty assignment does nothing; the usual ordinal equality check follows.
				if (String.Equals (_nameAtUnit, value, StringComparison.Ordinal))
					return;
                _nameAtUnit = value;
                RaisePropertyChanged("NameAtUnit");
            }
        }

        private string _groupId;

        public string GroupID
        {
            get
            {
                return _groupId;
            }
            set
            {
				if (string.Equals(_groupId, value, StringComparison.Ordinal))
					return;
				_groupId = value;
                RaisePropertyChanged("GroupID");
            }
        }

        private string _address;

        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
				if (string.Equals(_address, value, StringComparison.Ordinal))
					return;
                _address = value;
                RaisePropertyChanged("Address");
            }
        }

        private string _activeTenant;

        public string ActiveTenant
        {
            get
            {
                return _activeTenant;
            }
            set
            {
                if (string.Equals(_activeTenant, value, StringComparison.Ordinal))
                    return;
                _activeTenant = value;
                RaisePropertyChanged("ActiveTenant");
            }
        }

        private string _activeStartTime;

        public string ActiveStartTime
        {
            get
            {
                return _activeStartTime;
            }
            set
            {
				if (string.Equals(_activeStartTime, value, StringComparison.Ordinal))
					return;
                _activeStartTime = value;
                RaisePropertyChanged("ActiveStartTime");
            }
        }

        private string _activeEndTime;

        public string ActiveEndTime
        {
            get
            {
                return _activeEndTime;
            }
            set
            {
				if (string.Equals(_activeEndTime, value, StringComparison.Ordinal))
					return;
                _activeEndTime = value;
                RaisePropertyChanged("ActiveEndTime");
            }
        }

        private string _schedule;

        public string Schedule
        {
            get
            {
                return _schedule;
            }
            set
            {
				if (string.Equals(_schedule, value, StringComparison.Ordinal))
					return;
                _schedule = value;
                RaisePropertyChanged("Schedule");
            }
        }

        private string _credentialId1;

        public string CredentialID1
        {
            get
            {
                return _credentialId1;
            }
            set
            {
				if (string.Equals(_credentialId1, value, StringComparison.Ordinal))
					return;
                _credentialId1 = value;
                RaisePropertyChanged("CredentialID1");
            }
        }
        
        private string _credentialId2;

        public string CredentialID2
        {
            get
            {
                return _credentialId2;
            }
            set
            {
				if (string.Equals(_credentialId2, value, StringComparison.Ordinal))
					return;
                _credentialId2 = value;
                RaisePropertyChanged("CredentialID2");
            }
        }
        
        private string _userDefined1;

        public string UserDefined1
        {
            get
            {
                return _userDefined1;
            }
            set
            {
				if (string.Equals(_userDefined1, value, StringComparison.Ordinal))
					return;
                _userDefined1 = value;
                RaisePropertyChanged("UserDefined1");
            }
        }

        private string _userDefined2;

        public string UserDefined2
        {
            get
            {
                return _userDefined2;
            }
            set
            {
				if (string.Equals(_userDefined2, value, StringComparison.Ordinal))
					return;
                _userDefined2 = value;
                RaisePropertyChanged("UserDefined2");
            }
        }


        private string _userDefined3;

        public string UserDefined3
        {
            get
            {
                return _userDefined3;
            }
            set
            {
				if (string.Equals(_userDefined3, value, StringComparison.Ordinal))
					return;
                _userDefined3 = value;
                RaisePropertyChanged("UserDefined3");
            }
        }


        private string _userDefined4;

        public string UserDefined4
        {
            get
            {
                return _userDefined4;
            }
            set
            {
				if (string.Equals(_userDefined4, value, StringComparison.Ordinal))
					return;
                _userDefined4 = value;
                RaisePropertyChanged("UserDefined4");
            }
        }


        private string _picturePath;

        public string PicturePath
        {
            get
            {
                // An empty or null path reads as the packaged 4:5 placeholder image. ToDataModel
                // reads this getter, so a tenant with no picture is written back with that
                // resource path rather than an empty one.
                return string.IsNullOrEmpty(_picturePath) ? "/MileNo;component/Resources/4to5Ratio.png" : _picturePath;
            }
            set
            {
				if (string.Equals(_picturePath, value, StringComparison.Ordinal))
					return;
                _picturePath = value;
                RaisePropertyChanged("PicturePath");
            }
        }


        private string _doorSchedule1;

        public string DoorSchedule1
        {
            get
            {
                return _doorSchedule1;
            }
            set
            {
				if (string.Equals(_doorSchedule1, value, StringComparison.Ordinal))
					return;
                _doorSchedule1 = value;
                RaisePropertyChanged("DoorSchedule1");
            }
        }


        private string _doorSchedule2;

        public string DoorSchedule2
        {
            get
            {
                return _doorSchedule2;
            }
            set
            {
				if (string.Equals(_doorSchedule2, value, StringComparison.Ordinal))
					return;
                _doorSchedule2 = value;
                RaisePropertyChanged("DoorSchedule2");
            }
        }


        private string _doorSchedule3;

        public string DoorSchedule3
        {
            get
            {
                return _doorSchedule3;
            }
            set
            {
				if (string.Equals(_doorSchedule3, value, StringComparison.Ordinal))
					return;
                _doorSchedule3 = value;
                RaisePropertyChanged("DoorSchedule3");
            }
        }


        private string _doorSchedule4;

        public string DoorSchedule4
        {
            get
            {
                return _doorSchedule4;
            }
            set
            {
				if (string.Equals(_doorSchedule4, value, StringComparison.Ordinal))
					return;
                _doorSchedule4 = value;
                RaisePropertyChanged("DoorSchedule4");
            }
        }


        private string _rid;

        public string RID
        {
            get
            {
                return _rid;
            }
            set
            {
				if (string.Equals(_rid, value, StringComparison.Ordinal))
					return;
                _rid = value;
                RaisePropertyChanged("RID");
            }
        }


        private string _lastModifiedDate;

        public string LastModifiedDate
        {
            get
            {
                return _lastModifiedDate;
            }
            set
            {
				if (string.Equals(_lastModifiedDate, value, StringComparison.Ordinal))
					return;
                _lastModifiedDate = value;
                RaisePropertyChanged("LastModifiedDate");
            }
        }
 

        private string _modified;

        public string Modified
        {
            get
            {
                return _modified;
            }
            set
            {
				if (string.Equals(_modified, value, StringComparison.Ordinal))
					return;
                _modified = value;
                RaisePropertyChanged("Modified");
            }
        }


        private string _linkCode;

        public string LinkCode
        {
            get
            {
                return _linkCode;
            }
            set
            {
				if (string.Equals(_linkCode, value, StringComparison.Ordinal))
					return;
                _linkCode = value;
                RaisePropertyChanged("LinkCode");
            }
        }


        private string _resident;

        public string Resident
        {
            get
            {
                return _resident;
            }
            set
            {
				if (string.Equals(_resident, value, StringComparison.Ordinal))
					return;
                _resident = value;
                RaisePropertyChanged("Resident");
            }
        }

        private string _directoryCode;

        public string DirectoryCode
        {
            get
            {
                return _directoryCode;
            }
            set
            {
				if (string.Equals(_directoryCode, value, StringComparison.Ordinal))
					return;
                _directoryCode = value;
                RaisePropertyChanged("DirectoryCode");
            }
        }

        private string _city;

        public string City
        {
            get
            {
                return _city;
            }
            set
            {
				if (string.Equals(_city, value, StringComparison.Ordinal))
					return;
                _city = value;
                RaisePropertyChanged("City");
            }
        }

        private string _state;

        public string State
        {
            get
            {
                return _state;
            }
            set
            {
				if (string.Equals(_state, value, StringComparison.Ordinal))
					return;
                _state = value;
                RaisePropertyChanged("State");
            }
        }

        private string _suiteNo;

        public string SuiteNo
        {
            get
            {
                return _suiteNo;
            }
            set
            {
				if (string.Equals(_suiteNo, value, StringComparison.Ordinal))
					return;
                _suiteNo = value;
                RaisePropertyChanged("SuiteNo");
            }
        }

        private string _utilityCodeCount;

        public string UtilityCodeCount
        {
            get
            {
                return _utilityCodeCount;
            }
            set
            {
				if (string.Equals(_utilityCodeCount, value, StringComparison.Ordinal))
					return;
                _utilityCodeCount = value;
                RaisePropertyChanged("UtilityCodeCount");
            }
        }

        
        private string _utilityCodePeriod;

        public string UtilityCodePeriod
        {
            get
            {
                return _utilityCodePeriod;
            }
            set
            {
				if (string.Equals(_utilityCodePeriod, value, StringComparison.Ordinal))
					return;
                _utilityCodePeriod = value;
                RaisePropertyChanged("UtilityCodePeriod");
            }
        }

        private string _actionCode;

        public string ActionCode
        {
            get
            {
                return _actionCode;
            }
            set
            {
				if (string.Equals(_actionCode, value, StringComparison.Ordinal))
					return;
                _actionCode = value;
                RaisePropertyChanged("ActionCode");
            }
        }

        private string _doorCode;

        public string DoorCode
        {
            get
            {
                return _doorCode;
            }
            set
            {
				if (string.Equals(_doorCode, value, StringComparison.Ordinal))
					return;
                _doorCode = value;
                RaisePropertyChanged("DoorCode");
            }
        }

        private DirectoryCodeViewModel _unitDirectoryCode;
        public DirectoryCodeViewModel UnitDirectoryCode
        {            
            get
            {     
                // Reading the property never returns null. A default directory code is built on
                // first read if none was assigned.
                EnsureDirectoryCode();

                return _unitDirectoryCode;   
            }
            set
            {
                // Compares by reference, so assigning the same instance again raises nothing.
                if (_unitDirectoryCode == value) return;                
                _unitDirectoryCode = value;                
                RaisePropertyChanged("UnitDirectoryCode");
            }
        }

        /// <summary>
        /// Builds a default directory code for this unit only while none exists. Notifications on
        /// the new object are switched off during setup and back on at the end, so setting its
        /// fields raises no events.
        /// </summary>
        private void EnsureDirectoryCode()
        {
            if (_unitDirectoryCode == null)
            {
                _unitDirectoryCode = new DirectoryCodeViewModel();
                _unitDirectoryCode.DoNotSendViewModelPropertyChanged = true;
                // UnitKey is text here and is converted to a nullable int. For example "12"
                // becomes 12.
                _unitDirectoryCode.UnitKey = DataRowHelper.ToValueOrDefault<int?>(UnitKey);
                _unitDirectoryCode.DoNotListInDirectory = false;
                _unitDirectoryCode.Active = true;
                _unitDirectoryCode.CFScheduleID = null;
                _unitDirectoryCode.DNDScheduleID = null;
                _unitDirectoryCode.IsDNDChecked = false;
                _unitDirectoryCode.IsCFChecked = false;
                // Modified is set from the text "1", converted through ToNullableShort.
                _unitDirectoryCode.Modified = "1".ToNullableShort();
                _unitDirectoryCode.DoNotSendViewModelPropertyChanged = false;
            }
        }
        
        /// <summary>
        /// Swaps straight apostrophes for backticks in both names, for example "O'Brien" becomes
        /// "O`Brien", and makes sure a directory code exists. Both names must be non-null, because
        /// string.Replace is called on them.
        /// </summary>
        public void EnsureValidCharacters()
        {
            // View-model notifications are suppressed while the names are rewritten. The setters
            // still run, so validation repeats and DataEntered becomes true if a name changed.
            DoNotSendViewModelPropertyChanged = true;

            LastName = LastName.Replace("'", "`");
            FirstName = FirstName.Replace("'", "`");

            EnsureDirectoryCode();

            DoNotSendViewModelPropertyChanged = false;
        }

        /// <summary>
        /// The two fixed choices for the status picker. They are the only values that
        /// SelectedAccessStatus maps to a true ActiveTenant.
        /// </summary>
        public IEnumerable<string> AccessStatuses
        {
            get
            {
                yield return "Active";
                yield return "Inactive";
            }
        }

        public string SelectedAccessStatus
        {
            get
            {
                return _accessStatus;
            }
            set
            {
				if (string.Equals(_accessStatus, value, StringComparison.Ordinal))
					return;
                _accessStatus = value;
                // Keeps ActiveTenant in step as "True" or "False". Only the exact text "Active"
                // gives "True"; anything else, including null, gives "False".
                ActiveTenant = (_accessStatus == "Active").ToString();
                RaisePropertyChanged("SelectedAccessStatus");
            }
        }

        /// <summary>
        /// Returns null when there are no groups. If groups exist but none has IsGroupZero equal to
        /// "True", First throws InvalidOperationException. Reading TenantGroups here may trigger
        /// the lazy load.
        /// </summary>
        public TenantGroupViewModel GetDefaultGroup()
        {
            return TenantGroups.Any() ? TenantGroups.First(g=>g.IsGroupZero == "True") : null;
        }

        /// <summary>
        /// Backing field for SelectedAccessStatus. SelectedAccessStatus mirrors it into
        /// ActiveTenant, and Map sets it from the data model.
        /// </summary>
        private string _accessStatus;
        /// <summary>
        /// Created once in the constructor and never replaced, so bindings keep one collection and
        /// see each group as it is added.
        /// </summary>
        private ObservableCollection<TenantGroupViewModel> _tenantGroups;

        public ObservableCollection<TenantGroupViewModel> TenantGroups
        {
            get
            {
                // "[no access systems]" marks the state with no real access system, so no load is
                // tried for it.
                if (CurrentAccessSystem != null && CurrentAccessSystem.AccessSystemName != "[no access systems]")
                {
                    // Loads only while the cache is empty. If the provider returns no groups, the
                    // load is tried again on every read.
                    if (!_tenantGroups.Any())
                    {
                        //override the dataPath because this is used when adding a tenant as well as editing a tenant and when adding, the facility's SelectedTenants
                        //isn't assigned yet, so it's null - causing a nullReferenceException on _db.TenantGroups
                        _provider.DatabasePath = this.CurrentFacility.DatabasePath;
                       
                        var groups = _provider.GetTenantGroups(CurrentAccessSystem.Unitkey).ToList();
                        foreach (var tenantGroupViewModel in groups)
                        {
                            // "Everyone" is shown as "Unassigned". The renamed object is the one
                            // stored, so later readers see the new name.
                            if (tenantGroupViewModel.GroupName == "Everyone")
                            {
                                tenantGroupViewModel.GroupName = "Unassigned";
                            }
                            _tenantGroups.Add(tenantGroupViewModel);
                        }
                    }    
                }

                return _tenantGroups;                
            }
        }

        /// <summary>
        /// Resolved on every read, so it follows a change of selected facility in the main window.
        /// </summary>
        protected FacilityViewModel CurrentFacility
        {
            get { return ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedFacility                ; }
        }

        private TenantGroupViewModel _selectedTenantGroup;

        public TenantGroupViewModel SelectedTenantGroup
        {
            get
            {
                return _selectedTenantGroup;
            }
            set
            {
                if (_selectedTenantGroup == value) return;

                // Null is ignored, so the previous selection and GroupID stay as they were.
                if (value != null)
                {
                    _selectedTenantGroup = value;
                    RaisePropertyChanged("SelectedTenantGroup");
                    // The group's RID becomes GroupID, and ToDataModel writes GroupID back to the
                    // data model.
                    GroupID = value.RID;
                }        
            }
        }
        public AccessSystemViewModel CurrentAccessSystem
        {
            get
            {
                // Resolved on every read. This throws if no facility is selected.
                return ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedFacility.SelectedAccessSystem;
            }
        }

        /// <summary>
        /// Copies each scalar property into a new data model. UnitDirectoryCode and
        /// SelectedAccessStatus are not copied; the access status travels only through
        /// ActiveTenant. PicturePath goes through its getter and its default image.
        /// </summary>
        public RalviTo.Model.Tenant ToDataModel()
        {
            return new RalviTo.Model.Tenant()
            {
                UnitKey = UnitKey,
                TenantID = TenantID,
                LastName = LastName,
                FirstName = FirstName,
                MiddleInitial = MiddleInitial,
                NameAtunit = NameAtUnit,
                GroupID = GroupID,
                Address = Address,
                ActiveTenant = ActiveTenant,
                ActiveStartTime = ActiveStartTime,
                ActiveEndTime = ActiveEndTime,
                Schedule = Schedule,
                EntryCode = EntryCode,
                CredentialID1 = CredentialID1,
                CredentialID2 = CredentialID2,
                UserDefined1 = UserDefined1,
                UserDefined2 = UserDefined2,
                UserDefined3 = UserDefined3,
                UserDefined4 = UserDefined4,
                PicturePath = PicturePath,             
                DoorSchedule1 = DoorSchedule1,
                DoorSchedule2 = DoorSchedule2,
                DoorSchedule3 = DoorSchedule3,
                DoorSchedule4 = DoorSchedule4,
                RID = RID,
                LastModifiedDate = LastModifiedDate,
                Modified = Modified,
                LinkCode = LinkCode,
                Resident = Resident,
                DirectoryCode = DirectoryCode,                
                City = City,
                State = State,
                SuiteNo = SuiteNo,
                UtilityCodeCount = UtilityCodeCount,
                UtilityCodePeriod = UtilityCodePeriod,
                ActionCode = ActionCode,
                DoorCode = DoorCode
            };
        }

        /// <summary>
        /// Returns one value per column, in column order, read by property name. For example
        /// ["LastName", "UnitDirectoryCode.Active", "Foo"] gives the last name, the directory
        /// code's Active value, and "" for the unknown name.
        /// </summary>
        public List<object> ToObjectList(IEnumerable<string> columns)
        {
            var list = new List<object>();
            foreach (var column in columns)
            {
                try
                {
                    PropertyInfo pi;
                    object value;

                    // Any column name that contains UnitDirectoryCode is treated as
                    // "UnitDirectoryCode.Property". The text after the first dot names a property
                    // of DirectoryCodeViewModel.
                    if (column.Contains("UnitDirectoryCode"))
                    {
                        var propertyInfo = typeof(TenantViewModel).GetProperty("UnitDirectoryCode");
                        // Read through the getter, so a default directory code is created if none
                        // exists yet.
                        var directoryCodeViewModel = propertyInfo.GetValue(this, null);
                        // A matching name with no dot throws IndexOutOfRangeException. The catch
                        // below then skips the column.
                        pi = typeof(DirectoryCodeViewModel).GetProperty(column.Split('.')[1]);
                        // An unknown property name yields "" so the list stays aligned with the
                        // columns.
                        value = pi == null ? "" : pi.GetValue(directoryCodeViewModel, null);
                    }
                    else {
                        pi = typeof(TenantViewModel).GetProperty(column);
                        value = pi == null ? "" : pi.GetValue(this, null);                                            
                    }
                    list.Add(value);
                }
                catch (Exception e)
                {
                    // Exceptions are written to the console and that column is left out. After
                    // such a failure the list is shorter than columns, and later values move one
                    // place left.
                    Console.WriteLine(e);
                }
            }

            return list;
        }

        /// <summary>
        /// Builds a view model through the public setters, so the name and entry-code validations
        /// run and DataEntered becomes true for each non-empty change. Needs
        /// ParentVM.SelectedFacility to be set.
        /// </summary>
        public static TenantViewModel Map(Tenant t)
        {
            var vm = new TenantViewModel();

            vm.UnitKey = t.UnitKey;
            vm.TenantID = t.TenantID;
            vm.LastName = t.LastName;
            vm.FirstName = t.FirstName;
            vm.MiddleInitial = t.MiddleInitial;
            vm.NameAtUnit = t.NameAtunit;
            vm.GroupID = t.GroupID;
            vm.Address = t.Address;
            vm.ActiveTenant = t.ActiveTenant;
            vm.ActiveStartTime = t.ActiveStartTime;
            vm.ActiveEndTime = t.ActiveEndTime;
            vm.Schedule = t.Schedule;
            vm.EntryCode = t.EntryCode;
            // Both credential IDs are turned into text with ToString.
            vm.CredentialID1 = t.CredentialID1.ToString();
            vm.CredentialID2 = t.CredentialID2.ToString();
            vm.UserDefined1 = t.UserDefined1;
            vm.UserDefined2 = t.UserDefined2;
            vm.UserDefined3 = t.UserDefined3;
            vm.UserDefined4 = t.UserDefined4;
            vm.PicturePath = t.PicturePath;            
            vm.DoorSchedule1 = t.DoorSchedule1;
            vm.DoorSchedule2 = t.DoorSchedule2;
            vm.DoorSchedule3 = t.DoorSchedule3;
            vm.DoorSchedule4 = t.DoorSchedule4;
            vm.RID = t.RID;
            vm.LastModifiedDate = t.LastModifiedDate;
            vm.Modified = t.Modified;
            vm.LinkCode = t.LinkCode;
            vm.Resident = t.Resident;
            vm.DirectoryCode = t.DirectoryCode;
            vm.City = t.City;
            vm.State = t.State;
            vm.SuiteNo = t.SuiteNo;
            vm.UtilityCodeCount = t.UtilityCodeCount;
            vm.UtilityCodePeriod = t.UtilityCodePeriod;
            vm.ActionCode = t.ActionCode;
            vm.DoorCode = t.DoorCode;
            // Uses the record's own directory code when it maps to an object. The next call fills
            // in a default only if the result is null.
            vm.UnitDirectoryCode = DirectoryCodeViewModel.Map(t.UnitDirectoryCode);
            vm.EnsureDirectoryCode();
            // Set last on purpose, because it overwrites ActiveTenant. "True" becomes Active and
            // "True" again; any other text, such as "true" or null, becomes Inactive and "False".
            vm.SelectedAccessStatus = t.ActiveTenant == "True" ? "Active" : "Inactive";

            return vm;
        }
    }
}
