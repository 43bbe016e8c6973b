/*
 * Runs the door control tab. Activate loads the current access system's doors and its user-defined
 * schedules from the facility's Access database, selects the first door and shows that door's
 * auto-unlock schedule in AutoUnlockAccessTiming. Save writes the chosen schedule back to the
 * selected door's row. The latch and release check boxes exclude each other, and each one asks for
 * confirmation through a dialog sent over the messenger. Send opens the send-data modal, passing
 * the box states and a callback that updates the status of the selected door.
 * AutoUnlockAccessTiming is only created in Activate, and the SelectedDoor setter uses it without
 * a null check, so Activate has to run before a door is selected.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MileNo.ViewModels.Controls;
using MileNoCom;
using System.Collections.ObjectModel;
using RalviTo;
using RalviTo.Repo.Access;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using System.Windows;
using MileNo.Helpers;
using MileNo.ViewModels.Dialogs;
using MileNo.Messages;
using MileNo.Views.Dialogs;
using System.Windows.Threading;
using RalviTo.Model;
using System.Windows.Controls;


namespace MileNo.ViewModels.Tabs
{
    public class SystemSchedulingViewModel : BaseTabViewModel
    {
        #region Constants
        /// <summary>
        /// Shown until a status report arrives for the selected door, and shown again whenever the
        /// selection changes.
        /// </summary>
        public const string UnknownDoorStatus = "Unknown";
        /// <summary>
        /// Used as the start of the confirmation dialog header, with " CONFIRMATION" added after
        /// it.
        /// </summary>
        public const string Latch = "LATCH ";
        public const string Release = "RELEASE ";
        public const string Refresh = "REFRESH ";
        #endregion Constants
        #region Datamembers Field
        private string _doorStatusText = UnknownDoorStatus;
        private string _statusText = "Disconnected";
        private bool _latchDoorIsChecked = false;
        private bool _releaseLatchIsChecked = false;
        /// <summary>
        /// Set to the current facility's id by each Activate call that finds an access system.
        /// </summary>
        private string _lastFacilityId = string.Empty;
        private DoorViewModel _selectedDoor;
        #endregion Datamembers Field

        #region constructor
        public SystemSchedulingViewModel() : base("DOOR CONTROL", true, true)
        {
            SaveCommand = new RelayCommand(SaveCommand_Execute);
            CancelCommand = new RelayCommand(CancelCommand_Execute);
            SendCommand = new RelayCommand(SendCommand_Execute, SendCommand_CanExecute);
            // Activate clears this collection instead of replacing it, so views bound to it keep
            // the same instance.
            Doors = new ObservableCollection<DoorViewModel>();
        }
        #endregion constructor

        #region Methods

        /// <summary>
        /// Callback handed to the send-data modal. Reports for any door other than the selected one
        /// are dropped. For example, with door 3 selected, a report for door 5 leaves
        /// DoorStatusText unchanged.
        /// </summary>
        private void SetDoorStatus(string status, int door)
        {
            if (Doors.Any() && SelectedDoor != null && SelectedDoor.DoorId == door)
            {
                DoorStatusText = status;
            }
        }

        private void SetStatus(string status)
        {
            StatusText = status;
        }


        #endregion Methods

        #region Properties

        public string DoorStatusText
        {
            get { return _doorStatusText; }
            set
            {
                if (_doorStatusText == value) return;
                _doorStatusText = value;
                RaisePropertyChanged("DoorStatusText");
            }
        }

        public string StatusText
        {
            get { return _statusText; }
            set
            {
                if (_statusText == value) return;
                _statusText = value;
                RaisePropertyChanged("StatusText");
            }
        }
        #endregion Properties

        #region Commands

        #region Cancel
        private RelayCommand _cancelCommand;
        public RelayCommand CancelCommand
        {
            get { return _cancelCommand; }
            set
            {
                if (_cancelCommand == value) return;
                _cancelCommand = value;
                RaisePropertyChanged("CancelCommand");
            }
        }

        /// <summary>
        /// Cancel throws away unsaved edits by reloading everything through Activate. That also
        /// unchecks latch and release and clears the main window's dirty flag.
        /// </summary>
        private void CancelCommand_Execute()
        {
            Activate();
        }
        #endregion Cancel

        #region Send
        private RelayCommand _sendCommand;
        public RelayCommand SendCommand
        {
            get { return _sendCommand; }
            set
            {
                if (_sendCommand == value) return;
                _sendCommand = value;
                RaisePropertyChanged("SendCommand");
            }
        }

        private void SendCommand_Execute()
        {
            SendLatchOrRelease();
        }

        #endregion Send

        #region Save
        private RelayCommand _saveCommand;
        public RelayCommand SaveCommand
        {
            get { return _saveCommand; }
            set
            {
                if (_saveCommand == value) return;
                _saveCommand = value;
                RaisePropertyChanged("SaveCommand");
            }
        }
        private void SaveCommand_Execute()
        {
            var strConnection = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", CurrentFacility.DatabasePath);
            using (var dataRepository = new DoorRepository(strConnection))
            {
                var unlockScheduleId = -1;
                var viewModel = new AccessDurationModalViewModel();

                if (AutoUnlockAccessTiming.SelectedAccessDuration.ScheduleName != "<none>" && !string.IsNullOrEmpty(AutoUnlockAccessTiming.SelectedAccessDuration.RID))
                {
                    viewModel.AccessDuration = AutoUnlockAccessTiming.SelectedAccessDuration;
                    var errors = viewModel.Save().ToList();
                    // If the schedule fails to save, its errors are shown one per line and the
                    // method returns. The door is then not updated and the tab stays dirty.
                    if (errors.Any())
                    {
                        MessageBox.Show(string.Join("\n", errors));
                        return;
                    }
                    unlockScheduleId = Convert.ToInt32(AutoUnlockAccessTiming.SelectedAccessDuration.ScheduleId);
                }

                SelectedDoor.UnlockScheduleId = unlockScheduleId;
                // Only an unmodified door ("0") is flagged as "2"; any other Modified value is
                // kept as it is.
                if (SelectedDoor.Modified == "0")
                {
                    SelectedDoor.Modified = "2";
                }
                
                var unitDoor = SelectedDoor.ToUnitDoor();
                // A door without an id is not written, but the method still reports the save as
                // complete.
                if (unitDoor.DoorId.HasValue)
                    dataRepository.UpdateDoor(unitDoor);
            }
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            // Saving can change whether Send is allowed, so its CanExecute is checked again.
            SendCommand.RaiseCanExecuteChanged();
            MessageBox.Show("Save Complete");
        }

        #endregion Save

        #region LatchCommand

        public bool LatchDoorIsChecked
        {
            get { return _latchDoorIsChecked; }
            set
            {
                // The early return stops a repeated write from opening the confirmation dialog
                // again.
                if (_latchDoorIsChecked == value) return;
                _latchDoorIsChecked = value;

                RaisePropertyChanged("LatchDoorIsChecked");

                if (_latchDoorIsChecked)
                {
                    // Clearing the release box first keeps the two boxes exclusive. Setting it to
                    // false opens no dialog of its own.
                    ReleaseLatchIsChecked = false;
                    ConfirmLatchRelease(Latch, "You are about to send a Latch command to this door, click the Confirm button to continue.",
                                             "NOTE: Door will remain in latch state until Release Latch command is sent to the system or midnight.");
                }
            }
        }
        #endregion LatchCommand

        #region ReleaseCommand

        public bool ReleaseLatchIsChecked
        {
            get { return _releaseLatchIsChecked; }
            set
            {
                if (_releaseLatchIsChecked == value) return;
                _releaseLatchIsChecked = value;

                RaisePropertyChanged("ReleaseLatchIsChecked");

                if (_releaseLatchIsChecked)
                {
                    // Mirrors the latch setter: the latch box is cleared before the release
                    // confirmation is shown.
                    LatchDoorIsChecked = false;
                    ConfirmLatchRelease(Release, "You are about to send a Release Latch command to this door, click the Confirm button to continue.", "");
                }
            }
        }

        /// <summary>
        /// Confirmed is read straight after Send returns, so this check expects the message's
        /// receiver to show the dialog modally. If the user does not confirm, the box that was just
        /// checked is reset. That is the release box when release was checked; otherwise release
        /// was already cleared by the latch setter, and the latch box is reset.
        /// </summary>
        private void ConfirmLatchRelease(string latchOrRelease, string firstMessage, string secondMessage)
        {
             
            var view = new QuestionConfirmationModal(){HeaderLabelText = latchOrRelease + " CONFIRMATION"};
            var model = view.DataContext as QuestionConfirmationModalViewModel;
            model.Init(firstMessage, secondMessage);
            var message = new ShowDialogWindowOnMainWindowMessage(view);
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(message);
            if (!model.Confirmed)
            {
                if (ReleaseLatchIsChecked)
                {
                    // The reset is queued for when the application goes idle, so the check box
                    // binding first finishes pushing the current value. The extra
                    // RaisePropertyChanged makes the view update even if the value is already
                    // false.
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(delegate()
                    {
                        ReleaseLatchIsChecked = false;
                        RaisePropertyChanged("ReleaseLatchIsChecked");
                    }));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(delegate()
                    {
                        LatchDoorIsChecked = false;
                        RaisePropertyChanged("LatchDoorIsChecked");
                    }));
                }
                
            }
        }

        public SystemSchedulingViewModel CurrentTabViewModel
        {
            // Returns this instance, so bindings can reach the tab's view model under one fixed
            // name.
            get { return this; }
        }
       
        #endregion ReleaseCommand

        #endregion Commands

        #region ModelViewProperties


        private AccessDurationsControlViewModel _autoUnlockAccessTiming;
        public AccessDurationsControlViewModel AutoUnlockAccessTiming
        {
            get
            {
                return _autoUnlockAccessTiming;
            }
            set
            {
                if (_autoUnlockAccessTiming == value) return;
                _autoUnlockAccessTiming = value;
                RaisePropertyChanged("AutoUnlockAccessTiming");
            }
        }
        #endregion ModelViewProperties

        #region Event Handlers
        /// <summary>
        /// Leaving the tab keeps the doors and the selection as they are; the next Activate reloads
        /// them.
        /// </summary>
        protected override void Deactivate()
        {

        }



        public DoorViewModel SelectedDoor
        {
            get
            {
                return _selectedDoor;
            }
            set
            {
                if (_selectedDoor == value) return;
                _selectedDoor = value;
                if (_selectedDoor != null && _selectedDoor.UnlockScheduleId != 0)
                {
                    AutoUnlockAccessTiming.SelectedAccessDuration =
                        AutoUnlockAccessTiming.AccessDurations.FirstOrDefault(
                            d => d.ScheduleId == _selectedDoor.UnlockScheduleId.ToString());
                }
                else
                {
                    AutoUnlockAccessTiming.SelectedAccessDuration = _selectedDoor == null ? null : AutoUnlockAccessTiming.AccessDurations.FirstOrDefault(d => d.ScheduleName == "<none>");
                }
                DoorStatusText = UnknownDoorStatus;
                RaisePropertyChanged("SelectedDoor");
            }
        }
        #endregion Event Handlers


        #region Activate/Deactive

        private ObservableCollection<DoorViewModel> _doors;
        public ObservableCollection<DoorViewModel> Doors
        {
            get { return _doors; }
            set
            {
                if (_doors == value) return;
                _doors = value;
                RaisePropertyChanged("Doors");
            }
        }

        /// <summary>
        /// Both boxes are set to false before loading, and that never opens a confirmation dialog.
        /// AutoUnlockAccessTiming is created once, on the first activation, and reused after that.
        /// </summary>
        protected override void Activate()
        {
            Doors.Clear();
            LatchDoorIsChecked = false;
            ReleaseLatchIsChecked = false;
            var system = CurrentAccessSystem;
            if (AutoUnlockAccessTiming == null) AutoUnlockAccessTiming = new AccessDurationsControlViewModel();
            // "[no access systems]" is the placeholder name for an empty system list, so it is
            // treated the same as having no system.
            if (system != null && system.AccessSystemName != "[no access systems]")
            {
                IsEnabled = true;
                AutoUnlockAccessTiming.IsEnabled = true;
                _lastFacilityId = CurrentFacility.FacilityId;
                var strConnection = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", CurrentFacility.DatabasePath);
                using (var scheduleRepo = new ScheduleRepository(strConnection))
                {
                    using (var doorRepository = new DoorRepository(strConnection))
                    {
                        var accessDurationViewModels = scheduleRepo.GetSchedules().Where(s => s.UnitKey == system.Unitkey).Select(AccessDurationViewModel.Map).Union(new[] { AccessDurationViewModel.NoneDuration() }).ToList();
                        var doorViewModels = doorRepository.GetDoors(system.Unitkey).Select(DoorViewModel.Map).ToList();
                        foreach (var doorViewModel in doorViewModels)
                        {
                            Doors.Add(doorViewModel);
                        }
                        AutoUnlockAccessTiming.LoadDurations(accessDurationViewModels.Where(d => d.SystemDefined == false || d.ScheduleName == "<none>"));
                        // No door is selected when the unit has no doors.
                        SelectedDoor = doorViewModels.FirstOrDefault();
                    }
                }
                // Raised so bindings on AutoUnlockAccessTiming refresh after its contents changed,
                // even though the instance itself may be the same.
                RaisePropertyChanged("AutoUnlockAccessTiming");
            }
            else
            {
                // With no access system, the tab and the schedule picker are disabled, the
                // picker's list is emptied, and no door is selected.
                IsEnabled = false;
                AutoUnlockAccessTiming.LoadDurations(Enumerable.Empty<AccessDurationViewModel>());
                AutoUnlockAccessTiming.IsEnabled = false;
                SelectedDoor = null;
            }
            // Loading counts as a clean state, so the main window's dirty flag is cleared after
            // every reload.
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
        }

        private bool _isEnabled;

        /// <summary>
        /// IsDisabled is derived from this value, so both change notifications are raised together.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value) return;
                _isEnabled = value;
                RaisePropertyChanged("IsDisabled");
                RaisePropertyChanged("IsEnabled");
            }
        }

        public bool IsDisabled
        {
            get { return !_isEnabled; }
        }

        /// <summary>
        /// Returns true without writing anything; door changes are written only through
        /// SaveCommand.
        /// </summary>
        public override bool Save()
        {
            return true;
        }


        public override void CancelSave()
        {
        }
        #endregion Activate/Deactive


        #region CommandCanExecutes
        /// <summary>
        /// Send is allowed only when the facility has a real access system and there is something
        /// to send: data the main window flags for upload, or a latch or release request. For
        /// example, a system is selected, neither box is checked and nothing is pending, so the
        /// result is false.
        /// </summary>
        private bool SendCommand_CanExecute()
        {
            var systemIsSelected = false;
            var facility = CurrentFacility;
            if (facility != null)
            {
                var selectedAccessSystem = CurrentFacility.SelectedAccessSystem;
                if (selectedAccessSystem != null && selectedAccessSystem.AccessSystemName != "[no access systems]")
                {
                    systemIsSelected = true;
                }
            }
            var dataMustBeUploaded = ServiceLocator.Current.GetInstance<MainWindowViewModel>().NeedToSendDataToSystem;
            return systemIsSelected && (dataMustBeUploaded || LatchDoorIsChecked || ReleaseLatchIsChecked);
        }
        #endregion CommandCanExecutes

        #region Internal Methods

        /// <summary>
        /// Returns without doing anything when there is no facility, no real access system or no
        /// selected door. The selected door must have a DoorId. SetDoorStatus is passed in so that
        /// status reports from the modal reach this tab.
        /// </summary>
        private void SendLatchOrRelease()
        {
            var facility = CurrentFacility;
            if (facility == null) return;
            var selectedAccessSystem = CurrentFacility.SelectedAccessSystem;
            if (selectedAccessSystem == null || selectedAccessSystem.AccessSystemName == "[no access systems]" || SelectedDoor == null) return;
            SendDataViewModel.ShowSendDataModal(SetDoorStatus, LatchDoorIsChecked, ReleaseLatchIsChecked, SelectedDoor.DoorId.Value, true);
        }
        #endregion Internal Methods
    }
}
