/*
 * A tab view model for editing one access system of the current facility. It loads the system
 * settings, devices, device slots, relays, doors, antipassback and LCD message rows through
 * AccessSystemProvider, checks each door's relay combination, and writes everything back before
 * generating program steps. Activate loads the data through InitData and registers messenger
 * handlers once; Deactivate detaches the door and relay models and unregisters those handlers.
 * Save-error messages and relay validation both add text to ErrorMsg, and each save stage runs
 * only while ErrorMsg is empty. A DeviceSetupChangedMessage rebuilds Devices and its filtered
 * view, then the new list is broadcast.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarveVik.Enums;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.Properties;
using MileNo.ViewModels.Controls;
using MileNo.ViewModels.Controls.Systems;
using MileNo.ViewModels.Dialogs;
using MileNo.Providers;
using MileNo.Views.Dialogs;
using MileNoCom;
using MileNoCom.Enums;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Tabs
{
    public class SystemsViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Shared by every load, save and delete in this class. InitData sets its DatabasePath from
        /// the current facility before anything is read.
        /// </summary>
        private readonly AccessSystemProvider _dataProvider;

        private DoorsControlViewModel _doors;
        private IEnumerable<UnitTypeViewModel> _unitTypes;
        private RelayControlViewModel _relays;
        private int _selectedTabIndex;
        private bool _isLcdEnabled = false;
        /// <summary>
        /// Default collection view over Devices, with FilterDevice attached. Per-item
        /// PropertyChanged handlers are tracked together with this view, so the view must be
        /// detached before it is replaced.
        /// </summary>
        private ICollectionView _filteredDevices;
        private ObservableCollection<DeviceConfigurationViewModel> _devices;
        private DeviceSlotsControlViewModel _deviceSlots;
        private LcdModificationViewModel _lcdModification;
        private AntipassbackControlViewModel _antipassback;
        private RelayCommand _removeSystemCommand;
        private RelayCommand _addSystemCommand;
        private RelayCommand _saveSystemCommand;
        private RelayCommand _deleteSystemCommand;
        private RelayCommand _cancelSystemChangesCommand;
        private List<string> _allSystems;
        private string _selectedSystem;
        private SystemControlViewModel _selectedSystemControl;
        /// <summary>
        /// Lets repeated Activate calls register the messenger handlers only once, and lets
        /// Deactivate unregister them only when they were registered.
        /// </summary>
        private bool _listeningToDeviceSetupChanged;
        private RelayCommand _sendToSystemCommand;
        private string _errorMsg;

        /// <summary>
        /// Creates the commands and empty child view models so bindings have objects before
        /// Activate loads real data. Assigning Relays and Doors through their setters also
        /// subscribes their PropertyChanged handlers.
        /// </summary>
        public SystemsViewModel()
            : base(Resources.Tab_AccessSystems, true, false)
        {
            _dataProvider = new AccessSystemProvider();

            AddSystemCommand = new RelayCommand(AddSystem_Execute, AddSystem_CanExecute);
            CancelSystemChangesCommand = new RelayCommand(Cancel_Execute, Cancel_CanExecute);
            SaveSystemCommand = new RelayCommand(Save_Execute, Save_CanExecute);
            DeleteSystemCommand = new RelayCommand(DeleteSystemCommand_Execute, DeleteSystemCommand_CanExecute);
            SendToSystemCommand = new RelayCommand(SendToSystemCommand_Execute, SendToSystemCommand_CanExecute);
            // Starts ErrorMsg as an empty string rather than null, because ValidDoor calls Replace
            // on it and other code appends to it with +=.
            ErrorMsg = string.Empty;

            Relays = new RelayControlViewModel();
            Antipassback = new AntipassbackControlViewModel();
            Doors = new DoorsControlViewModel();
            LcdModification = new LcdModificationViewModel();
        }

        public ICollectionView FilteredDevices
        {
            get { return _filteredDevices; }
            set
            {
                if (_filteredDevices == value)
                    return;

                _filteredDevices = value;
                RaisePropertyChanged("FilteredDevices");
            }
        }

        public ObservableCollection<DeviceConfigurationViewModel> Devices
        {
            get { return _devices; }
            set
            {
                if (_devices == value)
                    return;

                _devices = value;
                RaisePropertyChanged("Devices");
            }
        }

        public DeviceSlotsControlViewModel DeviceSlots
        {
            get { return _deviceSlots; }
            set
            {
                if (_deviceSlots == value)
                    return;

                _deviceSlots = value;
                RaisePropertyChanged("DeviceSlots");
            }
        }

        /// <summary>
        /// Before the model is swapped, the old door model's device-list listeners and its
        /// PropertyChanged handler are detached and its SelectedDoor is cleared, so a discarded
        /// model no longer triggers validation here. Deactivate sets this to null just to run that
        /// cleanup.
        /// </summary>
        public DoorsControlViewModel Doors
        {
            get { return _doors; }
            set
            {
                if (_doors == value)
                    return;

                if (_doors != null)
                {
                    foreach (var doorConfigurationControlViewModel in _doors.Doors)
                    {
                        doorConfigurationControlViewModel.UnregisterDeviceListChanged();
                    }

                    _doors.PropertyChanged -= _doors_PropertyChanged;
                    _doors.SelectedDoor = null;
                }

                _doors = value;
                RaisePropertyChanged("Doors");

                if (_doors != null)
                {
                    _doors.PropertyChanged += _doors_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Reacts only to bubbled names such as "_selectedDoor.Relay3Active", which start with
        /// "_selectedDoor.Relay" and end with "Active". Toggling one door's relay affects only that
        /// door, so only the selected door is rechecked.
        /// </summary>
        private void _doors_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var propertyName = e.PropertyName;

            if (!string.IsNullOrEmpty(propertyName) && propertyName.StartsWith("_selectedDoor.Relay") && propertyName.EndsWith("Active"))
            {
                VerifyRelayConfiguration(true);
            }
        }

        public RelayControlViewModel Relays
        {
            get { return _relays; }
            set
            {
                if (_relays == value)
                    return;

                // Unsubscribes the handler and clears bubbled property registrations on the
                // outgoing relay model before the new one is stored.
                if (_relays != null)
                {
                    _relays.PropertyChanged -= _relays_PropertyChanged;
                    _relays.ClearPropertyBubbles();
                }

                _relays = value;
                RaisePropertyChanged("Relays");

                if (_relays != null)
                {
                    _relays.PropertyChanged += _relays_PropertyChanged;
                }
            }
        }

        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }
            set
            {
                if (_selectedTabIndex != value)
                {
                    _selectedTabIndex = value;
                    RaisePropertyChanged("SelectedTabIndex");
                }
            }
        }

        public bool IsLcdEnabled 
        {
            get
            {
                return _isLcdEnabled;
            }
            set
            {
                if (_isLcdEnabled != value)
                {
                    _isLcdEnabled = value;
                    RaisePropertyChanged("IsLcdEnabled", false);
                }
            } 
        }

        public LcdModificationViewModel LcdModification
        {
            get { return _lcdModification; }
            set
            {
                if(_lcdModification == value)
                    return;

                _lcdModification = value;
                RaisePropertyChanged("LcdModification");
            }
        }

        /// <summary>
        /// Matches names such as "Relay2.RelayType". A relay's type is shared by every door, so all
        /// doors are rechecked rather than only the selected one.
        /// </summary>
        private void _relays_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var propertyName = e.PropertyName;

            if (!string.IsNullOrEmpty(propertyName) && propertyName.EndsWith(".RelayType"))
            {
                VerifyRelayConfiguration(false);
            }
        }

        public AntipassbackControlViewModel Antipassback
        {
            get { return _antipassback; }
            set
            {
                if(_antipassback == value)
                    return;
                
                _antipassback = value;
                RaisePropertyChanged("Antipassback");
            }
        }

        /// <summary>
        /// Rebuilt from the enum on every read, so it always lists each AntipassbackType value for
        /// binding.
        /// </summary>
        public IEnumerable<AntipassbackType> AntipassbackTypes
        {
            get { return Enum.GetValues(typeof (AntipassbackType)).Cast<AntipassbackType>(); }
        }

        public RelayCommand RemoveSystemCommand
        {
            get { return _removeSystemCommand; }
            set { _removeSystemCommand = value; }
        }

        public RelayCommand AddSystemCommand
        {
            get { return _addSystemCommand; }
            set { _addSystemCommand = value; }
        }

        public RelayCommand SaveSystemCommand
        {
            get { return _saveSystemCommand; }
            set { _saveSystemCommand = value; }
        }

        public RelayCommand DeleteSystemCommand
        {
            get { return _deleteSystemCommand; }
            set { _deleteSystemCommand = value; }
        }

        public RelayCommand CancelSystemChangesCommand
        {
            get { return _cancelSystemChangesCommand; }
            set { _cancelSystemChangesCommand = value; }
        }

        public List<string> AllSystems
        {
            get { return _allSystems; }
            set { _allSystems = value; }
        }

        public string SelectedSystem
        {
            get { return _selectedSystem; }
            set
            {
                if (string.Equals(_selectedSystem, value, StringComparison.Ordinal))
                    return;
                
                _selectedSystem = value;
                RaisePropertyChanged("SelectedSystem");
            }
        }

        public SystemControlViewModel SelectedSystemControl
        {
            get { return _selectedSystemControl; }
            set
            {
                if (_selectedSystemControl == value)
                    return;

                _selectedSystemControl = value;
                RaisePropertyChanged("SelectedSystemControl");
            }
        }

        public RelayCommand SendToSystemCommand
        {
            get { return _sendToSystemCommand; }
            set
            {
                if(_sendToSystemCommand == value)
                    return;
                
                _sendToSystemCommand = value;
                RaisePropertyChanged("SendToSystemCommand");
            }
        }

        /// <summary>
        /// Visible when AllSystems holds at least one name; otherwise Hidden.
        /// </summary>
        public Visibility RemoveSystemVisibility
        {
            get { return AllSystems.Count > 0 ? Visibility.Visible : Visibility.Hidden; }
        }

        /// <summary>
        /// Reading this property has a side effect. When a facility exists but has no real access
        /// system selected, each read runs AddSystemCommand, which calls CurrentFacility.AddSystem.
        /// </summary>
        public SystemsViewModel CurrentTabViewModel
        {
            get
            {
                if (FacilitiesExist && !AccessSystemsExist)
                {
                    AddSystemCommand.Execute(null);
                }

                return this;
            }
        }

        /// <summary>
        /// SaveError is derived from ErrorMsg, so it is raised together with ErrorMsg on every
        /// change.
        /// </summary>
        public string ErrorMsg
        {
            get { return _errorMsg; }
            set
            {
                if (string.Equals(_errorMsg, value, StringComparison.Ordinal))
                    return;
                
                _errorMsg = value;
                RaisePropertyChanged("SaveError");
                RaisePropertyChanged("ErrorMsg");
            }
        }

        public bool SaveError
        {
            get { return !string.IsNullOrEmpty(ErrorMsg); }
        }

        private bool SendToSystemCommand_CanExecute()
        {
            var accessSystem = CurrentAccessSystem;

            // Disabled when no access system is current or when the current entry is the "[no
            // access systems]" placeholder name.
            return accessSystem != null && accessSystem.AccessSystemName != "[no access systems]";
        }

        private void SendToSystemCommand_Execute()
        {
            SendDataViewModel.ShowSendDataModal(false);
        }

        /// <summary>
        /// IgnorePropertyChanged is held true while data loads and handlers are registered, and
        /// reset afterwards.
        /// </summary>
        protected override void Activate()
        {
            IgnorePropertyChanged = true;
            InitData();

            if (!ListeningToDeviceSetupChanged)
            {
                Messenger.Default.Register<DeviceSetupChangedMessage>(this, DeviceSetupChanged);
                Messenger.Default.Register<AccessSystemSaveError>(this, SaveErrorMsg);

                ListeningToDeviceSetupChanged = true;
            }
            IgnorePropertyChanged = false;
        }

        /// <summary>
        /// Reports success only when the save command left no text in ErrorMsg and the base Errors
        /// is empty too.
        /// </summary>
        public override bool Save()
        {
            SaveSystemCommand.Execute(null);

            return string.IsNullOrEmpty(ErrorMsg) && string.IsNullOrEmpty(Errors);
        }

        public override void CancelSave()
        {
            Cancel_Execute();
        }

        /// <summary>
        /// Each error is appended on its own line, so several errors accumulate. Once any error has
        /// arrived, SaveError is true and the remaining guarded stages of Save_Execute are skipped.
        /// </summary>
        private void SaveErrorMsg(AccessSystemSaveError obj)
        {
            ErrorMsg += obj.ErrorMessage + Environment.NewLine;
        }

        /// <summary>
        /// The facility's database path is set first because every later provider call reads from
        /// it. Devices must be loaded before DeviceSlots and Doors, which are built from it. Relays
        /// and Doors must both be assigned before VerifyRelayConfiguration, which reads both.
        /// Without a real access system the child models are reset to empty ones, while DeviceSlots
        /// and LcdModification keep their current values.
        /// </summary>
        public void InitData()
        {
            var cf = CurrentFacility;
            var ca = CurrentAccessSystem;

            if (cf != null && cf.FacilityName != "[no properties]")
            {
                _dataProvider.DatabasePath = cf.DatabasePath;
                UnitTypes = _dataProvider.GetUnitTypes();
            }

            if (ca != null && ca.AccessSystemName != "[no access systems]")
            {
                // Sets IsLcdEnabled and corrects the selected tab before the LCD rows are loaded.
                SetupLcdModification();
                LcdModification.LoadRows();
                SelectedSystemControl = _dataProvider.GetSystemControlViewModel(ca.Unitkey, UnitTypes);
                Devices = _dataProvider.GetDeviceConfigurationViewModels(ca.Unitkey);
                DeviceSlots = DeviceHelpers.GetDeviceSlotsFromDeviceList(Devices, ca.Unitkey);
                Relays = _dataProvider.GetRelayControlViewModel(ca.Unitkey);
                Doors = _dataProvider.GetDoorsControlViewModel(ca.Unitkey, Devices);
                Antipassback = _dataProvider.GetAntipassbackControlViewModel(ca.Unitkey);

                // GetDefaultView can return the same view for the same collection, so detaching
                // first keeps handlers and the filter from being attached twice.
                if (FilteredDevices != null)
                {
                    AddRemoveFilteredDevicesListeners(AddRemove.Remove);
                }

                FilteredDevices = CollectionViewSource.GetDefaultView(Devices);

                AddRemoveFilteredDevicesListeners(AddRemove.Add);
                VerifyRelayConfiguration();
            }
            else
            {
                SelectedSystemControl = new SystemControlViewModel();
                // The existing collection is cleared in place rather than replaced, so
                // FilteredDevices stays bound to the same, now empty, list.
                if (Devices != null) Devices.Clear();
                Relays = new RelayControlViewModel();
                Doors = new DoorsControlViewModel();
                Antipassback = new AntipassbackControlViewModel();
            }

            // After a load or cancel, the main window marks the current tab as not dirty.
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
        }

        /// <summary>
        /// Any change to one device's AntipassbackType recomputes the flag over the whole Devices
        /// list. For example, switching the only Timed device to another type turns timed duration
        /// off.
        /// </summary>
        private void FilteredDevices_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var device = sender as DeviceConfigurationViewModel;

            if (device != null)
            {
                if (e.PropertyName == "AntipassbackType")
                {
                    Antipassback.TimedDurationIsEnabled = Devices.Any(d => d.AntipassbackType == AntipassbackType.Timed);
                }
            }
        }

        private IEnumerable<UnitTypeViewModel> UnitTypes
        {
            get { return _unitTypes; }
            set
            {
                if (_unitTypes == value)
                    return;
                _unitTypes = value;
                RaisePropertyChanged("UnitTypes");
            }
        }

        /// <summary>
        /// The old listeners are detached, the list is rebuilt to match the new slot setup, a fresh
        /// default view gets the filter and handlers, and the new list is then broadcast to
        /// DeviceListChangedMessage recipients.
        /// </summary>
        private void DeviceSetupChanged(DeviceSetupChangedMessage message)
        {
            AddRemoveFilteredDevicesListeners(AddRemove.Remove);
            Devices = DeviceHelpers.ConfigureDeviceListToMatchDeviceSlot(Devices, message.SlotSetup);
            FilteredDevices = CollectionViewSource.GetDefaultView(Devices);
            AddRemoveFilteredDevicesListeners(AddRemove.Add);
            Messenger.Default.Send(new DeviceListChangedMessage(Devices));
        }

        /// <summary>
        /// When adding, the filter is attached before the loop. Enumerating the view then yields
        /// only the accepted items, so hidden devices never get FilteredDevices_PropertyChanged.
        /// When removing, the filter is detached first, so every item in the view is visited for
        /// unsubscription.
        /// </summary>
        private void AddRemoveFilteredDevicesListeners(AddRemove add)
        {
            if (FilteredDevices != null)
            {
                if (add == AddRemove.Add)
                {
                    // Timed duration stays enabled while any device, shown or not, uses
                    // Timed antipassback.
                    Antipassback.TimedDurationIsEnabled = Devices.Any(d => d.AntipassbackType == AntipassbackType.Timed);
                    FilteredDevices.Filter += FilterDevice;
                }
                else
                {
                    FilteredDevices.Filter -= FilterDevice;
                }

                foreach (var device in FilteredDevices)
                {
                    var configurationViewModel = device as DeviceConfigurationViewModel;

                    if (configurationViewModel != null)
                    {
                        if (add == AddRemove.Add)
                        {
                            configurationViewModel.PropertyChanged += FilteredDevices_PropertyChanged;
                        }
                        else
                        {
                            configurationViewModel.PropertyChanged -= FilteredDevices_PropertyChanged;
                        }
                    }
                }
            }
        }

        private void AddSystem_Execute()
        {
            CurrentFacility.AddSystem();
        }

        private bool AddSystem_CanExecute()
        {
            return FacilitiesExist;
        }

        public bool FacilitiesExist
        {
            get
            {
                return CurrentFacility != null && CurrentFacility.FacilityName != "[no properties]";
            }
        }

        /// <summary>
        /// Uses the facility's SelectedAccessSystem, whereas the send and delete checks use
        /// CurrentAccessSystem.
        /// </summary>
        public bool AccessSystemsExist
        {
            get
            {
                return FacilitiesExist && CurrentFacility.SelectedAccessSystem != null && CurrentFacility.SelectedAccessSystem.AccessSystemName != "[no access systems]";
            }
        }

        private bool Save_CanExecute()
        {
            return AccessSystemsExist;
        }

        /// <summary>
        /// ErrorMsg is cleared first, which also drops any earlier relay-validation text. The three
        /// managers share one Jet connection string and are disposed before the overlay is hidden.
        /// Unit values are captured by RID before the system row is saved. The sections are then
        /// saved in a fixed order, each skipped once an error is recorded, and program steps are
        /// generated only when every section has succeeded.
        /// </summary>
        private void Save_Execute()
        {
            if (FacilitiesExist)
            {
                // The unit key is converted once here because SendProgStepsManager takes an int,
                // while the provider calls below take SelectedSystemControl.UnitKey as it stands.
                int unitKey = Convert.ToInt32(SelectedSystemControl.UnitKey);

                ErrorMsg = string.Empty;

                Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Show, false));

                string connectionString = DatabaseHelper.JetConnectionString(CurrentFacility.DatabasePath);

                using (UnitCOMManager unitManager = new UnitCOMManager(connectionString))
                {
                    using (ScheduleRepository scheduleRepository = new ScheduleRepository(connectionString))
                    {
                        using (SendProgStepsManager progStepManager = new SendProgStepsManager(connectionString, unitKey))
                        {
                            unitManager.GetUnitValuesBeforeUpdate(SelectedSystemControl.RID);
                            _dataProvider.SaveSystemData(SelectedSystemControl);

                            if (!SaveError)
                            {
                                _dataProvider.SaveRelayData(Relays, SelectedSystemControl.UnitKey);
                            }

                            if (!SaveError)
                            {
                                _dataProvider.SaveDeviceData(Devices, SelectedSystemControl.UnitKey);
                            }

                            if (!SaveError)
                            {
                                _dataProvider.SaveAntipassbackData(Antipassback, Devices);
                            }

                            if (!SaveError)
                            {
                                _dataProvider.SaveDoorData(Doors);
                            }

                            if (!SaveError)
                            {
                                _dataProvider.SaveUnitMessage(LcdModification);
                            }

                            if (!SaveError)
                            {
                                unitManager.GenerateUnitProgramSteps(SelectedSystemControl.UnitKey, ProgramStepsMode.UpdatedUnit);
                                progStepManager.GenerateAccessoryModuleProgramSteps();
                                progStepManager.GenerateAlarmProgramSteps();
                                progStepManager.GenerateRelayProgramSteps();

                                // Regenerates steps only for schedules of this unit whose Modified
                                // value is not "0".
                                foreach (Schedule s in scheduleRepository.GetSchedules().Where(s => s.UnitKey == SelectedSystemControl.UnitKey && s.Modified != "0"))
                                {
                                    progStepManager.GenerateScheduleProgramSteps(Convert.ToInt32(s.RID));
                                }

                                progStepManager.GenerateDoorProgramSteps();
                            }
                        }
                    }
                }

                Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide, false));

                // The list change is broadcast, the tab is marked clean and the message box
                // appears only when no error was recorded during the save.
                if (!SaveError)
                {
                    Messenger.Default.Send(new AccessSystemListChanged());
                    ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;

                    MessageBox.Show("Save Complete.");
                }
            }
        }

        /// <summary>
        /// Deleted and DeleteIsChecked are read right after Send returns, so they hold the user's
        /// choice only if the dialog has closed by then. Deletion needs both flags. A failure is
        /// logged and passed to SetErrors instead of being thrown.
        /// </summary>
        private void DeleteSystemCommand_Execute()
        {
            var deleteConfirmationModal = new DeleteConfirmationModal
            {
                DeleteConfirmationText = "delete " + SelectedSystemControl.Location,
                HeaderLabelText = "DELETE CONFIRMATION"
            };

            var deleteConfirmationViewModel = deleteConfirmationModal.DataContext as DeleteConfirmationModalViewModel;
            deleteConfirmationViewModel.Init(false);

            var message = new ShowDialogWindowOnMainWindowMessage(deleteConfirmationModal);
            Messenger.Default.Send(message);

            if (deleteConfirmationViewModel.Deleted)
            {
                try
                {
                    if (deleteConfirmationViewModel.DeleteIsChecked)
                    {
                        _dataProvider.DeleteAccessSystem(SelectedSystemControl.UnitKey);
                        Messenger.Default.Send(new AccessSystemListChanged());
                        RaisePropertyChanged("FacilitiesExist");

                        MessageBox.Show(Resources.FacilityDelete);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.AddLog(ex.Message);
                    SetErrors(new[] { ex.Message });
                }
            }
        }

        private bool DeleteSystemCommand_CanExecute()
        {
            return CurrentAccessSystem != null && CurrentAccessSystem.AccessSystemName != "[no access systems]";
        }

        private void Cancel_Execute()
        {
            InitData();
        }

        private bool Cancel_CanExecute()
        {
            return AccessSystemsExist;
        }

        /// <summary>
        /// Hides anything that is not a DeviceConfigurationViewModel, every card reader, and RF
        /// receivers whose DeviceId is 2 or 4. For example, an RfReceiver with DeviceId 1 is shown,
        /// and one with DeviceId 4 is hidden.
        /// </summary>
        private bool FilterDevice(object o)
        {
            var device = o as DeviceConfigurationViewModel;

            if (device == null)
            {
                return false;
            }

            if ((device.DeviceType == DeviceType.RfReceiver) && (device.DeviceId == 2 || device.DeviceId == 4))
            {
                return false;
            }

            if (device.DeviceType == DeviceType.CardReader)
            {
                return false;
            }

            return true;
        }

        private bool ListeningToDeviceSetupChanged
        {
            get { return _listeningToDeviceSetupChanged; }
            set
            {
                if(_listeningToDeviceSetupChanged == value)
                    return;
                
                _listeningToDeviceSetupChanged = value;
                RaisePropertyChanged("ListeningToDeviceSetupChanged");
            }
        }

        /// <summary>
        /// Setting Doors and Relays to null runs their setter cleanup. The messenger handlers are
        /// removed so a deactivated tab no longer reacts to device setup or save-error messages.
        /// </summary>
        protected override void Deactivate()
        {
            IgnorePropertyChanged = true;
            Doors = null;
            Relays = null;

            if (ListeningToDeviceSetupChanged)
            {
                Messenger.Default.Unregister<DeviceSetupChangedMessage>(this, DeviceSetupChanged);
                Messenger.Default.Unregister<AccessSystemSaveError>(this, SaveErrorMsg);
                ListeningToDeviceSetupChanged = false;
            }
            IgnorePropertyChanged = false;
        }

        private void SetupLcdModification()
        {
            // IsLcdEnabled is true only when a current access system exists and the provider
            // reports that its unit type has LCD.
            IsLcdEnabled = CurrentAccessSystem != null && _dataProvider.GetUnitType(CurrentAccessSystem.Unitkey).LCD;

            // When LCD is unavailable and SelectedTabIndex is 4, the selection moves to index 0.
            if(!IsLcdEnabled && SelectedTabIndex == 4)
            {
                SelectedTabIndex = 0;
            }
        }

        /// <summary>
        /// With selectedDoorOnly, only Doors.SelectedDoor is checked. Otherwise doors are checked
        /// in order and the loop stops at the first invalid one, so one pass adds at most one
        /// door's message.
        /// </summary>
        private void VerifyRelayConfiguration(bool selectedDoorOnly = false)
        {
            if (selectedDoorOnly)
            {
                DoorConfigurationControlViewModel selectedDoor = Doors.SelectedDoor;
                ValidDoor(selectedDoor);
            }
            else
            {
                foreach (var door in Doors.Doors)
                {
                    bool valid = ValidDoor(door);
                    
                    if (!valid)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Counts this door's active relays whose shared type is Strike, then Shunt. For example,
        /// Relay1 and Relay3 both Strike and both active give a count of 2, which appends the
        /// Strike message and returns false. Each rule that passes removes its own message from
        /// ErrorMsg, so fixing the configuration clears it. A rule that fails returns at once, so
        /// messages from later rules stay as they were.
        /// </summary>
        private bool ValidDoor(DoorConfigurationControlViewModel selectedDoor)
        {
            int strikeRelayCount = (Relays.Relay1.RelayType == RelayType.Strike && selectedDoor.Relay1Active ? 1 : 0) +
                                   (Relays.Relay2.RelayType == RelayType.Strike && selectedDoor.Relay2Active ? 1 : 0) +
                                   (Relays.Relay3.RelayType == RelayType.Strike && selectedDoor.Relay3Active ? 1 : 0) +
                                   (Relays.Relay4.RelayType == RelayType.Strike && selectedDoor.Relay4Active ? 1 : 0);

            if (strikeRelayCount > 1)
            {
                ErrorMsg += "Relay group should not have more than one relay of type 'Strike'." + Environment.NewLine;
                return false;
            }

            // Replace removes every copy, which clears repeated appends left by earlier failing
            // passes.
            ErrorMsg = ErrorMsg.Replace("Relay group should not have more than one relay of type 'Strike'." + Environment.NewLine, string.Empty);

            int shuntRelayCount = (Relays.Relay1.RelayType == RelayType.Shunt && selectedDoor.Relay1Active ? 1 : 0) +
                                  (Relays.Relay2.RelayType == RelayType.Shunt && selectedDoor.Relay2Active ? 1 : 0) +
                                  (Relays.Relay3.RelayType == RelayType.Shunt && selectedDoor.Relay3Active ? 1 : 0) +
                                  (Relays.Relay4.RelayType == RelayType.Shunt && selectedDoor.Relay4Active ? 1 : 0);

            if (shuntRelayCount > 1)
            {
                ErrorMsg += "Relay group should not have more than one relay of type 'Shunt'." + Environment.NewLine;
                return false;
            }

            ErrorMsg = ErrorMsg.Replace("Relay group should not have more than one relay of type 'Shunt'." + Environment.NewLine, string.Empty);

            // A door with a Shunt relay must also have a Strike relay. One Shunt with zero Strike
            // fails; one Shunt with one Strike passes, and so does a door with neither.
            var hasShuntRelay = shuntRelayCount > 0;
            var hasStrikeRelay = strikeRelayCount > 0;

            if (hasShuntRelay && !hasStrikeRelay)
            {
                ErrorMsg += "Relay group with a relay of type 'Shunt' should have a relay of type 'Strike'." + Environment.NewLine;
                return false;
            }

            ErrorMsg = ErrorMsg.Replace("Relay group with a relay of type 'Shunt' should have a relay of type 'Strike'." + Environment.NewLine, string.Empty);

            return true;
        }
    }
}
