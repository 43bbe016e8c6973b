/*
 * Holds one facility's editable state for WPF binding: its name, manager, database path, an
 * address and a phone child view model, and the access systems read from that database. Validation
 * is spread over this object and its two children, and HasError, ValidationErrors, CanSave and
 * IsValid combine their results, while ErrorMsg appends the last save error. The access system
 * list is refilled from the Jet database at DatabasePath when an AccessSystemListChanged message
 * arrives or when the add dialog saves a new system. A user's change of the selected system can be
 * vetoed by the current tab. Code-driven changes set SettingAccessSystemInCode around the
 * assignment to skip that check, and every accepted change clears the cached unit settings and
 * broadcasts AccessSystemSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Models;
using MileNo.Attributes;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.ViewModels.Dialogs;
using MileNo.Views.Dialogs;
using RalviTo.Model;
using RalviTo.Repo.Access;
using Resources = MileNo.Properties.Resources;
using ServiceLocator = CommonServiceLocator.ServiceLocator;
using RalviTo;
using RalviTo.Utilities;

namespace MileNo.ViewModels
{
    public class FacilityViewModel:ViewModelValidationBase
    {

	    /// <summary>
	    /// Sentinel name for the empty placeholder facility; AccessSystemsListChanged_Execute and
	    /// the service mode dialog both compare FacilityName against it.
	    /// </summary>
	    public const string NO_FACILITIES = "[no properties]";

		private string _saveErrors;
		public bool FacilityHasError
		{
			get { return _facilityHasError; }
			set
			{
				if (_facilityHasError == value) return;
				_facilityHasError = value;
				// HasError is derived from this flag, so its bindings are notified as well.
				RaisePropertyChanged("HasError");
				RaisePropertyChanged("FacilityHasError");
			}
		}

		public bool HasError
		{
			// The child flags are read live; this getter does not subscribe to the children, so a
			// change in a child alone raises no HasError notification here.
			get { return (FacilityHasError || Address.AddressHasError) || Phone.PhoneHasError; }
		}

		/// <summary>
		/// Null means never set, and the ValidateAddress/ValidatePhone getters treat null as true,
		/// so both parts are validated by default.
		/// </summary>
		private Nullable<bool> _validateAddress;
		private Nullable<bool> _validatePhone;
		private string _facilityName;
		private string _managerId;
		private string _managerEmail;
		private ObservableCollection<FacilityManager> _managersList;
		private string _facilityId;
		private string _databasePath;
		private FacilityAddressViewModel _address;
		private FacilityPhoneViewModel _phone;
		private UnitSetting _unitSettings;
		private bool _settingAccessSystemInCode;
	    private AccessSystemViewModel _selectedAccessSystem;
	    private bool _facilityHasError;
	    private ObservableCollection<AccessSystemViewModel> _accessSystems;

	    /// <summary>
	    /// Starts with an empty list, which the main constructor turns into the single placeholder
	    /// entry.
	    /// </summary>
	    public FacilityViewModel():this(Enumerable.Empty<AccessSystemViewModel>())
		{
		}

		public string ValidationErrors
		{
			get
			{
				var errors = Errors.Concat(Address.Errors);
				errors = errors.Concat(Phone.Errors);

				// Each entry's Value holds a list of messages, and all of them are flattened into
				// one newline-separated string; one name error plus one postal code error gives
				// two lines.
				return String.Join(Environment.NewLine, errors.SelectMany(e => e.Value).ToArray());
			}
		}

		/// <summary>
		/// Update the property change to cause a revalidation
		/// </summary>
		public bool CanSave
		{
			get
			{
				// Each time a binding asks whether saving is allowed, ErrorMsg is re-announced
				// first so the shown message stays current; unlike IsValid, this checks address
				// and phone regardless of the ValidateAddress/ValidatePhone switches.
				RaisePropertyChanged("ErrorMsg", false);
				return ValidateCheck() && Address.ValidateCheck() && Phone.ValidateCheck();
			}
		}

		public string SaveErrors
		{
			get { return _saveErrors; }
			set
			{
				if (String.Equals(_saveErrors, value, StringComparison.Ordinal)) return;

				_saveErrors = value;
				RaisePropertyChanged("ErrorMsg");
				RaisePropertyChanged("SaveErrors");
			}
		}


		public override string ErrorMsg
		{
			// The newline is added even when either part is empty.
			get { return ValidationErrors + Environment.NewLine + SaveErrors; }
		}

	    public FacilityViewModel(IEnumerable<AccessSystemViewModel> accessSystems)
        {
			Address = new FacilityAddressViewModel();
			Phone = new FacilityPhoneViewModel();

			AddSystemCommand = new RelayCommand( AddSystemCommand_Execute);

	        // Registers this instance so that later list-change messages trigger a refresh.
	        Messenger.Default.Register<AccessSystemListChanged>(this,
				AccessSystemsListChanged_Execute);

	        AccessSystems = new ObservableCollection<AccessSystemViewModel>(accessSystems);
			// The placeholder guarantees that First() below has an element, and SetAccessSystem
			// makes this initial selection bypass the tab-cancel check.
			EnsureAccessSystemDropdownHasValue();
			SetAccessSystem(AccessSystems.First());
	    }

		public bool ValidateAddress
		{
			get { return _validateAddress.HasValue ? _validateAddress.Value : true; }
			set
			{
				_validateAddress = value;
				RaisePropertyChanged("ValidateAddress");
			}
		}

		public bool ValidatePhone
		{
			get { return _validatePhone.HasValue ? _validatePhone.Value : true; }
			set
			{
				_validatePhone = value;
				RaisePropertyChanged("ValidatePhone");
			}
		}

		public bool IsValid()
		{
			// Address and phone checks are skipped when their switches are off; with ValidatePhone
			// false, phone errors no longer affect the result.
			return ValidateCheck() && (!ValidateAddress || Address.ValidateCheck())
			       && (!ValidatePhone || Phone.ValidateCheck());
		}

		public void EnsureAccessSystemDropdownHasValue()
		{
			if (!AccessSystems.Any())
			{
				// Only the name is set on this entry; it just keeps the dropdown non-empty.
				AccessSystems.Add(new AccessSystemViewModel{ AccessSystemName = "[no access systems]" });
			}
		}

		[Validate]
		public string FacilityName
		{
			get
			{
				return _facilityName;
			}
			set
			{
				if (String.Equals(_facilityName, value, StringComparison.Ordinal)) return;

				// The return value is ignored, so the assignment proceeds whatever IsNotNull
				// decides.
				IsNotNull(value, "FacilityName", Resources.FacilityNameNullError, false);

				_facilityName = value;
				// Editing the name clears any earlier save error, which also refreshes ErrorMsg.
				SaveErrors = string.Empty;
				RaisePropertyChanged("FacilityName");
			}
		}

		public string ManagerId
		{
			get
			{
				return _managerId;
			}
			set
			{
				if (String.Equals(_managerId, value, StringComparison.Ordinal)) return;
				IsNotNull(value, "ManagerId", Resources.FacilityManagerRequiredError, false);

				_managerId = value;
				RaisePropertyChanged("ManagerId");
			}
		}

		public string ManagerEmail
		{
			get
			{
				return _managerEmail;
			}
			set
			{
				if (String.Equals(_managerEmail, value, StringComparison.Ordinal)) return;
				_managerEmail = value;
				RaisePropertyChanged("ManagerEmail");
			}
		}

		public ObservableCollection<FacilityManager> ManagersList
		{
			get
			{
				if (_managersList == null)
				{
					_managersList = new ObservableCollection<FacilityManager>();
				}
				return _managersList;
			}
			set
			{
				if (ReferenceEquals(_managersList, value)) return;
				_managersList = value;
				RaisePropertyChanged("ManagersList", false);
			}
		}

		public string FacilityId
		{
			get
			{
				return _facilityId;
			}
			set
			{
				if (String.Equals(_facilityId, value, StringComparison.Ordinal)) return;
				_facilityId = value;
				RaisePropertyChanged("FacilityId");
			}
		}

		public string DatabasePath
		{
			get
			{
				return _databasePath;
			}
			set
			{
				if (String.Equals(_databasePath, value, StringComparison.Ordinal)) return;
				_databasePath = value;
                // UnitSettings is loaded from the database at this path, so bindings are told to
                // re-read it.
                RaisePropertyChanged("UnitSettings");
				RaisePropertyChanged("DatabasePath");
			}
		}

		public string FormatedAddress
		{
			// Main St, Suite 2, Springfield, IL, 62701 gives "Main St Suite 2 Springfield, IL
			// 62701"; an empty Address2 leaves a double space.
			get { return string.Format("{0} {1} {2}, {3} {4}", Address.Address, Address.Address2, Address.City, Address.State, Address.PostalCode); }
		}

		public FacilityAddressViewModel Address
		{
			get
			{
				if (_address == null)
				{
					_address = new FacilityAddressViewModel();
				}
				return _address;
			}
			set
			{
				if (ReferenceEquals(_address, value)) return;
				_address = value;
				RaisePropertyChanged("HasError");
				RaisePropertyChanged("ValidationErrors");
				RaisePropertyChanged("ErrorMsg");
				RaisePropertyChanged("CanSave");
				RaisePropertyChanged("FormatedAddress");
				RaisePropertyChanged("Address");
			}
		}

		public FacilityPhoneViewModel Phone
		{
			get
			{
				if (_phone == null)
				{
					_phone = new FacilityPhoneViewModel();
				}
				return _phone;
			}
			set
			{
				if (ReferenceEquals(_phone, value)) return;
				_phone = value;
				RaisePropertyChanged("HasError");
				RaisePropertyChanged("ValidationErrors");
				RaisePropertyChanged("ErrorMsg");
				RaisePropertyChanged("CanSave");
				RaisePropertyChanged("Phone");
			}
		}

		public UnitSetting UnitSettings
		{
			get
			{
				// Without a database path, the cached value (possibly null) is returned and
				// nothing is loaded.
				if (DatabasePath == null)
				{
					return _unitSettings;
				}

				// Loads at most once per selection, because the SelectedAccessSystem setter nulls
				// the cache; the next read then queries by the selected system's Unitkey.
				if (_unitSettings == null)
				{
					var connectionString = DatabaseHelper.JetConnectionString(DatabasePath);
					using (var unitSettingsRepository = new UnitSettingsRepository(connectionString))
					{
						_unitSettings = unitSettingsRepository.GetUnitSettings(SelectedAccessSystem.Unitkey);
					}
				}
				return _unitSettings;
			}
		}

		public void RefreshAccessSystems()
		{
			RefreshAccessSystems(null);
		}

		public void RefreshAccessSystems(string selectedUnitKey)
		{
            // Does nothing when the path is empty or the file is missing, and the current list
            // stays as it is.
            if (string.IsNullOrEmpty(DatabasePath) || !File.Exists(DatabasePath)) return;

			var connectionString = DatabaseHelper.JetConnectionString(DatabasePath);

			using (var unitRepository = new UnitRepository(connectionString))
			{
				var currentSystem = SelectedAccessSystem;
				var freshAccessSystems = (from f in unitRepository.GetUnits()
										  select f.ToViewModel()).ToList();

				// The flag is saved and restored rather than reset to false, so an outer caller's
				// state survives, and any selection change during the clear and refill skips the
				// tab-cancel check.
				var temp = SettingAccessSystemInCode;
				SettingAccessSystemInCode = true;
				AccessSystems.Clear();
				foreach (var accessSystem in freshAccessSystems)
				{
					AccessSystems.Add(accessSystem);
				}

				if (selectedUnitKey != null)
				{
					// The given key must be in the fresh list; First throws otherwise.
					SetAccessSystem(AccessSystems.First(x => x.Unitkey == selectedUnitKey));
				}
				else if (currentSystem != null)
				{
					// The placeholder never counts as existing, so once real systems appear the
					// first of them is selected.
					var currentSystemStillExists = currentSystem.AccessSystemName != "[no access systems]"
						&& AccessSystems.Any(system => system.Unitkey == currentSystem.Unitkey);

					if (!currentSystemStillExists)
					{
						// An empty database brings the placeholder back, keeping First() valid.
						if (!AccessSystems.Any())
						{
							AccessSystems.Add(new AccessSystemViewModel { AccessSystemName = "[no access systems]" });
						}
						SetAccessSystem(AccessSystems.First());
					}
					else
					{
						// Selects the new instance with the same key, since Clear removed the old
						// object from the list.
						SetAccessSystem(AccessSystems.First(ac => ac.Unitkey == currentSystem.Unitkey));
					}
				}

				SettingAccessSystemInCode = temp;
			}
		}

		public void SetAccessSystem(AccessSystemViewModel system)
		{
			// The flag is restored afterwards rather than forced to false, so when this is called
			// inside RefreshAccessSystems the flag stays set.
			var temp = SettingAccessSystemInCode;

			SettingAccessSystemInCode = true;
			SelectedAccessSystem = system;
			SettingAccessSystemInCode = temp;
		}

		/// <summary>
		/// True while the selection is changed by code; SelectedAccessSystem reads it to decide
		/// whether the current tab may veto the change.
		/// </summary>
		private bool SettingAccessSystemInCode
		{
			get
			{
				return _settingAccessSystemInCode;
			}
			set
			{
				if (_settingAccessSystemInCode == value) return;
				_settingAccessSystemInCode = value;
				RaisePropertyChanged("SettingAccessSystemInCode", false);
			}
		}

	    public ObservableCollection<AccessSystemViewModel> AccessSystems
	    {get { return _accessSystems; }
	        set
	        {
	            if (ReferenceEquals(_accessSystems, value)) return;
	            _accessSystems = value;
                RaisePropertyChanged("AccessSystems");
            }
	    }

        public AccessSystemViewModel SelectedAccessSystem
		{
			get
			{
				return _selectedAccessSystem;
			}
			set
			{
				// Assigning the same instance does nothing, so re-selecting the current entry
				// neither prompts nor broadcasts.
				if (!ReferenceEquals(_selectedAccessSystem, value))
				{
					if (!SettingAccessSystemInCode)
					{
						// On a user-driven change, the main window's selected tab may refuse,
						// unless its type is listed in TabsToIgnoreWhenChangingAccessSystem.
						var mainWindow = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
						var t = mainWindow.SelectedTab;
						//  IMPORTANT NOTE: VSXSPSDCOMMAND-1, VSCOMMAND-8, VSXSUA-2				
						if (t != null)
						{
							var found = BaseTabViewModel.TabsToIgnoreWhenChangingAccessSystem.Contains(t.GetType());
							if (!found)
							{
								var rc = mainWindow.CurrentTabCancelledChange();
								if (rc)
								{
									// On a cancel the field keeps its old value, and
									// SelectedAccessSystem is re-announced through an
									// UpdateControlLayoutsMessage so that bindings re-read it.
									var uclMessage = new UpdateControlLayoutsMessage(this, "SelectedAccessSystem");
									UpdateControlLayoutsMessage.RaisePropertyChangedAndSendUpdateControlLayouts(typeof(MainWindowViewModel), this, "SelectedAccessSystem", false, uclMessage);
									return;
								}
							}
						}
					}

					DoNotSendViewModelPropertyChanged = true;
					_selectedAccessSystem = value;
                    // Clear out cached unit settings
                    _unitSettings = null;
					// Bindings re-read UnitSettings, which now reloads for the new unit key.
					RaisePropertyChanged("UnitSettings");
					RaisePropertyChanged("SelectedAccessSystem", false);

					DoNotSendViewModelPropertyChanged = false;
					// Sent after the flag is cleared, carrying the new selection.
					Messenger.Default.Send(new AccessSystemSelectionChanged(_selectedAccessSystem));
				}
			}
		}

		private RelayCommand _addSystemCommand;

		public RelayCommand AddSystemCommand
		{
			get { return _addSystemCommand; }
			set
			{
				if (ReferenceEquals(_addSystemCommand, value)) return;
				_addSystemCommand = value;
				RaisePropertyChanged("AddSystemCommand");
			}
		}

		private void AddSystemCommand_Execute()
		{
			AddSystem();
		}

		public void AddSystem()
		{
			var addWindow = new AddNewSystemModal();
			var vm = new AddNewSystemModalViewModel();
			addWindow.DataContext = vm;

			// Queued at background priority, so AddSystem returns before the dialog opens;
			// vm.Saved is read right after Send returns, so it reflects the dialog only if the
			// message handler blocks until the dialog closes.
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
			{
				var showWindow = new ShowDialogWindowOnMainWindowMessage(addWindow);
				Messenger.Default.Send(showWindow);
				if (vm.Saved)
				{
					// Reloads the list and selects the newly saved unit, then marks the current
					// tab clean.
					RefreshAccessSystems(vm.SavedUnitKey);

					var mainWindowViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
					mainWindowViewModel.CurrentTabIsDirty = false;
				}
			}));
		}

		private bool _cloudFacility;

		public bool CloudFacility
		{
			get { return _cloudFacility; }
			set
			{
				if (_cloudFacility == value) return;
				_cloudFacility = value;
				RaisePropertyChanged("CloudFacility");
			}
		}

		private string _error;

		public string Error
		{
			get { return _error; }
			set
			{
				if (String.Equals(_error, value, StringComparison.Ordinal)) return;
				_error = value;
				RaisePropertyChanged("Error");
			}
		}

		private void AccessSystemsListChanged_Execute(AccessSystemListChanged obj)
		{
			//  Don't refresh if the facility is empty, which results in FacilityName="[no properties]"
			if (FacilityName != FacilityViewModel.NO_FACILITIES) 
				RefreshAccessSystems();
		}
	}
}
