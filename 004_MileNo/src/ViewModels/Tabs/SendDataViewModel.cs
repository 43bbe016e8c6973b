/*
 * Drives a Send Data tab and its modal dialog, which push configuration and tenant data to an
 * access-control unit, pull transactions or configuration back, and issue single-door latch,
 * release or refresh commands. The static ShowSendDataModal overloads resolve this view model from
 * the service locator, set the door flags and checkboxes, activate it, and ask the main window to
 * show a SendDataModal bound to it. TransferDataCommand saves the chosen connection set, sets
 * Transferring, and optionally runs a cloud backup on a BackgroundWorker before SendToDevice.
 * ConnectionManagerHelperViewModel does the device work and reports back through the
 * AddToMessageText, SetStatus and OperationCompleted callbacks. For door commands
 * OperationCompleted runs twice: first it starts a timer that sends the control panel command,
 * then it marks the command sent.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using GarveVik.Enums;
using GarveVik.Services.Interfaces;
using MileNo.ViewModels.Controls;
using GarveVik.Helpers;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.Views.Dialogs;

namespace MileNo.ViewModels.Tabs
{
    /// <summary>
    /// A door command is any state where LatchDoor, ReleaseDoor or RefreshDoorStatus is set; many
    /// methods branch on it through ShowLatchOrReleaseLabel.
    /// </summary>
    public class SendDataViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Created once in the constructor and kept for the life of the view model; it holds this
        /// instance's log, status and completion callbacks.
        /// </summary>
        private readonly ConnectionManagerHelperViewModel _connectionManagerHelper;

        /// <summary>
        /// Guards the CancelLoading registration so repeated Activate calls register only once and
        /// Deactivate unregisters only when registered.
        /// </summary>
        private bool _listeningToCancelLoading;

        /// <summary>
        /// Created on the first backup and reused, so its event handlers are attached only once.
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// Holds only the leading word of the door label, such as "Processing ", "Sending" or
        /// "Sent"; the getter of LatchOrReleaseLabelText builds the rest.
        /// </summary>
        private string _latchOrReleasePrefix;

        /// <summary>
        /// Once true, UserIsAdmin returns _userIsAdmin without asking the session again.
        /// </summary>
        private bool _cachedUserAdminField;

        private bool _userIsAdmin;

        private bool _isEnabled;

        private bool _transferring;

        private bool _resetUnitBufferIsChecked;

        private bool _sendConfigIsChecked;

        private bool _sendTenantInfoIsChecked;

        private bool _sendTenantInfoIsEnabled;

        private bool _receiveConfigIsEnabled;

        private bool _getTransactionsIsChecked;

        private bool _receiveTenantInfoIsChecked;

        private bool _receiveConfigIsChecked;

        /// <summary>
        /// Shown until the helper reports a status through SetStatus.
        /// </summary>
        private string _statusText = "Disconnected";

        /// <summary>
        /// Log shown in MessageText; AddToMessageText inserts at index 0, so the newest line comes
        /// first.
        /// </summary>
        private StringBuilder _messageText;

        private ObservableCollection<ConnectSetViewModel> _connectionSets;

        private ConnectSetViewModel _selectedConnectSet;

        [PreferredConstructor]
        public SendDataViewModel(IIxvadorService facilityService) : base("Send Data", facilityService, true, true)
        {
            DoNotSendViewModelPropertyChanged = true;

            TransferDataCommand = new RelayCommand(TransferDataCommand_Execute,
                                                   TransferDataCommand_CanExecute);

            CancelTransferModalCommand = new RelayCommand<Window>(CancelTransferModalCommand_Execute,
                                                                  CancelTransferModalCommand_CanExecute);

            // The helper gets the log, status and completion methods as callbacks, so every
            // message and status it produces, and the end of each device operation, comes back
            // through this view model.
            _connectionManagerHelper = new ConnectionManagerHelperViewModel(AddToMessageText,
                                                                            SetStatus,
                                                                            OperationCompleted);

            // Both start enabled; the SendTenantInfoIsChecked and ReceiveConfigIsChecked setters
            // later disable one of them whenever the other is checked.
            SendTenantInfoIsEnabled = true;
            ReceiveConfigIsEnabled = true;

            // Calling Activate here registers for CancelLoading and fills the connection sets
            // before the tab is first shown.
            Activate();
            ShowTab = false;
        }

        /// <summary>
        /// Passing null clears the callback; the door-refresh rule in ShowSendDataModal also
        /// depends on whether this method is null.
        /// </summary>
        public void SetDoorStatusMethod(Action<string, int> setDoorStatusMethod)
        {
            _connectionManagerHelper.SetDoorStatus = setDoorStatusMethod;
        }

        /// <summary>
        /// Used throughout as the door-command switch: it changes which facility Activate keeps,
        /// whether SendToDevice calls the helper, and whether OperationCompleted starts the delayed
        /// door send.
        /// </summary>
        public bool ShowLatchOrReleaseLabel
        {
            get { return LatchDoor || ReleaseDoor || RefreshDoorStatus; }
        }

        private bool _sendingLatchOrRelease;
        /// <summary>
        /// Stage flag for door commands: false means the next OperationCompleted call schedules the
        /// door send, true means the door send itself has just finished.
        /// </summary>
        private bool SendingLatchOrRelease
        {
            get
            {
                return _sendingLatchOrRelease;
            }
            set
            {
                if (_sendingLatchOrRelease == value)
                    return;

                _sendingLatchOrRelease = value;
                RaisePropertyChanged(() => SendingLatchOrRelease);
            }
        }

        private bool _latchDoor;
        public bool LatchDoor
        {
            get
            {
                return _latchDoor;
            }
            set
            {
                if (_latchDoor == value)
                    return;

                _latchDoor = value;
                // The label and its visibility are computed from these flags, so each flag change
                // raises both.
                RaisePropertyChanged(() => ShowLatchOrReleaseLabel);
                RaisePropertyChanged(() => LatchOrReleaseLabelText);
                RaisePropertyChanged(() => LatchDoor);
            }
        }

        private bool _releaseDoor;
        public bool ReleaseDoor
        {
            get
            {
                return _releaseDoor;
            }
            set
            {
                if (_releaseDoor == value)
                    return;

                _releaseDoor = value;
                RaisePropertyChanged(() => ShowLatchOrReleaseLabel);
                RaisePropertyChanged(() => LatchOrReleaseLabelText);
                RaisePropertyChanged(() => ReleaseDoor);
            }
        }


        private bool _refreshDoorStatus;
        public bool RefreshDoorStatus
        {
            get
            {
                return _refreshDoorStatus;
            }
            set
            {
                if (_refreshDoorStatus == value)
                    return;

                _refreshDoorStatus = value;
                RaisePropertyChanged(() => ShowLatchOrReleaseLabel);
                RaisePropertyChanged(() => LatchOrReleaseLabelText);
                RaisePropertyChanged(() => RefreshDoorStatus);
            }
        }

        private int _doorNumber;
        public int DoorNumber
        {
            get
            {
                return _doorNumber;
            }
            set
            {
                if (_doorNumber == value)
                    return;

                _doorNumber = value;
                RaisePropertyChanged(() => DoorNumber);
            }
        }

        /// <summary>
        /// With LatchDoor set and a prefix of "Processing ", the getter gives "Processing " + " " +
        /// "LATCH " + " Command", that is "Processing  LATCH  Command". The setter changes only the
        /// prefix.
        /// </summary>
        public string LatchOrReleaseLabelText
        {
            get { return _latchOrReleasePrefix + " " + GetLatchOrReleaselabel() + " Command"; }

            set
            {
                if (String.Equals(_latchOrReleasePrefix, value, StringComparison.Ordinal))
                    return;

                _latchOrReleasePrefix = value;
                RaisePropertyChanged("LatchOrReleaseLabelText", false);
            }
        }

        /// <summary>
        /// Only one word is returned even if several flags are set: LatchDoor wins over
        /// ReleaseDoor, which wins over RefreshDoorStatus. With no flag it returns an empty string.
        /// </summary>
        private string GetLatchOrReleaselabel()
        {
            string latchOrRelease = string.Empty;
            if (LatchDoor)
            {
                latchOrRelease = "LATCH ";
            }
            else if (ReleaseDoor)
            {
                latchOrRelease = "RELEASE ";
            }
            else if (RefreshDoorStatus)
            {
                latchOrRelease = "REFRESH ";
            }
            return latchOrRelease;
        }

        /// <summary>
        /// True when the session holds the Installer role; it is read once on first access and
        /// cached for this instance.
        /// </summary>
        public bool UserIsAdmin
        {
            get
            {
                if (_cachedUserAdminField == false)
                {
                    _userIsAdmin = ServiceLocator.Current.GetInstance<SessionValues>().Roles.Any(r => r == Roles.Installer);
                    _cachedUserAdminField = true;
                }

                return _userIsAdmin;
            }
        }

        /// <summary>
        /// When a facility is given, the access system passed here is written onto that facility
        /// view model before activation.
        /// </summary>
        public void ModalActivation(FacilityViewModel facility = null, AccessSystemViewModel accessSystem = null)
        {
            if (facility != null)
            {
                Facility = facility;
                Facility.SelectedAccessSystem = accessSystem;
            }
            else
            {
                // Activate then takes the main window's facility, for a door command too.
                Facility = null;
            }
            Activate();
            // Set after Activate because Activate turns the cancel button off.
            ShowCancelButton = true;
        }



        /// <summary>
        /// Resets the form for a new run: default checkboxes, a fresh log, facility choice,
        /// transfer title and the connection set list.
        /// </summary>
        protected override void Activate()
        {
            SendConfigIsChecked = true;
            SendTenantInfoIsChecked = true;
            IsEnabled = true;

            ShowCancelButton = false;

            // The system mode is read from application properties on each activation; the backup
            // option is offered only in Online mode.
            var systemMode = Application.Current.Properties["SYSTEMMODE"];
            ShowBackupCheckbox = systemMode.ToString() == SystemMode.Online.ToString();

            if (!_listeningToCancelLoading)
            {
                Messenger.Default.Register<CancelLoading>(this,
                                                          CancelledFromModal);
                _listeningToCancelLoading = true;
            }
            if (_messageText != null)
            {
                _messageText.Length = 0;
            }

            // The log starts empty on every activation.
            _messageText = new StringBuilder();

            // A facility passed to ModalActivation is kept only for door commands; for a plain
            // transfer the main window's selected facility replaces it, and the backup box is
            // checked exactly when it is visible.
            if (Facility == null || ShowLatchOrReleaseLabel == false)
            {
                Facility = ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedFacility;
                PerformBackupIsChecked = ShowBackupCheckbox;

            }

            // These placeholder names mark an empty facility or access system list; the same four
            // checks guard FillConnectionSetDropdown, EnsureSavedConnectSet and
            // TransferDataCommand_CanExecute.
            if (Facility == null || Facility.FacilityName == "[no properties]" || Facility.SelectedAccessSystem == null || Facility.SelectedAccessSystem.AccessSystemName == "[no access systems]")
            {
                TransferTitle = "An Access System must be selected in order to transfer data.";
            }
            else
            {
                TransferTitle = "Transfer Data to: " + Facility.FacilityName + " - " + Facility.SelectedAccessSystem.AccessSystemName;
            }

            RaisePropertyChanged("StatusText", false);
            RaisePropertyChanged("TransferTitle", false);
            RaisePropertyChanged("MessageText", false);
            // Can-execute depends on the facility chosen above, so the command is re-queried.
            TransferDataCommand.RaiseCanExecuteChanged();

            // Filled last, after the facility has been settled.
            FillConnectionSetDropdown();
        }
        

        /// <summary>
        /// Nothing is kept on this tab, so saving always reports success.
        /// </summary>
        public override bool Save()
        {
            return true;
        }

        public override void CancelSave()
        {
        }

        /// <summary>
        /// Loads every connection set from the facility's Jet database and preselects the one named
        /// in the unit settings; it does nothing while no real facility and access system are
        /// chosen.
        /// </summary>
        private void FillConnectionSetDropdown()
        {
            if (Facility == null || Facility.FacilityName == "[no properties]" || Facility.SelectedAccessSystem == null || Facility.SelectedAccessSystem.AccessSystemName == "[no access systems]")
            {
                return;
            }
            
            string databasePath = DatabaseHelper.JetConnectionString(Facility.DatabasePath);
            using (UnitSettingsRepository unitDb = new UnitSettingsRepository(databasePath))
            using (ConnectSetRepository connectDb = new ConnectSetRepository(databasePath))
            {
                // The unit key is taken from the facility's UnitSettings, not from
                // SelectedAccessSystem.
                var unitkey = this.Facility.UnitSettings.UnitKey;
                var unitSettings = unitDb.GetUnitSettings(unitkey);

                string selectedConnectSetName = string.Empty;
                if (unitSettings != null)
                {
                    selectedConnectSetName = unitSettings.ConnectSet;
                }

                // Replacing the whole collection lets the ConnectionSets setter raise both list
                // and selection changes.
                var cs = connectDb.GetConnectSets().Select(ConnectSetViewModel.Map);
                this.ConnectionSets = new ObservableCollection<ConnectSetViewModel>(cs);
                // When the unit settings are missing, the name stays empty, so unless a set has an
                // empty name the selection becomes null and a transfer later stops with the
                // connection set error.
                ConnectSetViewModel selectedConnectSet = ConnectionSets.FirstOrDefault(c => c.ConnectSetName == selectedConnectSetName);
                this.SelectedConnectionSet = selectedConnectSet;
            }
        }

        /// <summary>
        /// Forwards a CancelLoading message from the loading overlay to the helper so it can stop
        /// the running operation.
        /// </summary>
        private void CancelledFromModal(CancelLoading message)
        {
            if (_connectionManagerHelper != null)
            {
                _connectionManagerHelper.CancelledFromModal();
            }
        }

        /// <summary>
        /// Drops the CancelLoading registration; the next Activate registers again.
        /// </summary>
        protected override void Deactivate()
        {
            if (_listeningToCancelLoading)
            {
                Messenger.Default.Unregister<CancelLoading>(this,
                                                             CancelledFromModal);
                _listeningToCancelLoading = false;
            }
        }

        public SendDataViewModel CurrentTabViewModel
        {
            get { return this; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }

            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// While true, the command buttons, the two enable-linked checkboxes and the form itself
        /// are disabled, and a loading overlay is shown.
        /// </summary>
        public bool Transferring
        {
            get { return _transferring; }

            set
            {
                if (_transferring == value)
                    return;

                _transferring = value;
                // SendTenantInfoIsEnabled and ReceiveConfigIsEnabled both read Transferring, so
                // they are raised even though their own fields did not change.
                RaisePropertyChanged(() => SendTenantInfoIsEnabled);
                RaisePropertyChanged(() => ReceiveConfigIsEnabled);
                RaisePropertyChanged("Transferring", false);
                TransferDataCommand.RaiseCanExecuteChanged();
                CancelTransferModalCommand.RaiseCanExecuteChanged();

                // The form is enabled exactly when no transfer is running.
                IsEnabled = !value;
                // The overlay message carries the show or hide choice and the raw flag.
                Messenger.Default.Send<ToggleLoadingOverlay>(new ToggleLoadingOverlay(value ? ToggleOverlay.Show : ToggleOverlay.Hide, value));
            }
        }

        /// <summary>
        /// Not part of SomethingChecked, so checking only this box does not enable the transfer
        /// command.
        /// </summary>
        public bool ResetUnitBufferIsChecked
        {
            get { return _resetUnitBufferIsChecked; }
            set
            {
                if (_resetUnitBufferIsChecked == value)
                    return;
                _resetUnitBufferIsChecked = value;
                RaisePropertyChanged(() => ResetUnitBufferIsChecked);
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool SendConfigIsChecked
        {
            get { return _sendConfigIsChecked; }
            set
            {
                if (_sendConfigIsChecked == value)
                    return;
                _sendConfigIsChecked = value;
                RaisePropertyChanged(() => SomethingChecked);
                RaisePropertyChanged(() => SendConfigIsChecked);
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool SendTenantInfoIsChecked
        {
            get { return _sendTenantInfoIsChecked; }
            set
            {
                if (_sendTenantInfoIsChecked == value)
                    return;
                _sendTenantInfoIsChecked = value;
                RaisePropertyChanged(() => SomethingChecked);
                RaisePropertyChanged(() => SendTenantInfoIsChecked);
                // Sending tenant info and receiving configuration exclude each other: checking
                // this box disables the receive-config box.
                ReceiveConfigIsEnabled = !_sendTenantInfoIsChecked;
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool SendTenantInfoIsEnabled
        {
            // Reported disabled during a transfer even when its field is true.
            get { return _sendTenantInfoIsEnabled && !Transferring; }
            set
            {
                if (_sendTenantInfoIsEnabled == value)
                    return;
                _sendTenantInfoIsEnabled = value;
                RaisePropertyChanged(() => SendTenantInfoIsEnabled);
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ReceiveConfigIsEnabled
        {
            // Same rule as SendTenantInfoIsEnabled: false while Transferring.
            get { return _receiveConfigIsEnabled && !Transferring; }
            set
            {
                if (_receiveConfigIsEnabled == value)
                    return;
                _receiveConfigIsEnabled = value;
                RaisePropertyChanged(() => ReceiveConfigIsEnabled);
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool GetTransactionsIsChecked
        {
            get { return _getTransactionsIsChecked; }
            set
            {
                if (_getTransactionsIsChecked == value)
                    return;
                _getTransactionsIsChecked = value;
                RaisePropertyChanged(() => SomethingChecked);
                RaisePropertyChanged(() => GetTransactionsIsChecked);
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ReceiveTenantInfoIsChecked
        {
            get { return _receiveTenantInfoIsChecked; }
            set
            {
                if (_receiveTenantInfoIsChecked == value)
                    return;
                _receiveTenantInfoIsChecked = value;
                RaisePropertyChanged(() => SomethingChecked);
                RaisePropertyChanged(() => ReceiveTenantInfoIsChecked);
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ReceiveConfigIsChecked
        {
            get { return _receiveConfigIsChecked; }
            set
            {
                if (_receiveConfigIsChecked == value)
                    return;
                _receiveConfigIsChecked = value;
                RaisePropertyChanged(() => SomethingChecked);
                RaisePropertyChanged(() => ReceiveConfigIsChecked);
                // Mirror of the rule in SendTenantInfoIsChecked: receiving configuration disables
                // sending tenant info.
                SendTenantInfoIsEnabled = !_receiveConfigIsChecked;
                TransferDataCommand.RaiseCanExecuteChanged();
            }
        }

        private FacilityViewModel _facility;
        public FacilityViewModel Facility
        {
            get { return _facility; }
            set
            {
                if (_facility == value)
                    return;
                _facility = value;
                RaisePropertyChanged(() => Facility);
            }
        }


        private RelayCommand<Window> _cancelTransferModalCommand;

        public RelayCommand<Window> CancelTransferModalCommand
        {
            get
            {
                return _cancelTransferModalCommand;
            }
            set
            {
                if (_cancelTransferModalCommand == value)
                    return;

                _cancelTransferModalCommand = value;
                RaisePropertyChanged(() => CancelTransferModalCommand);
            }
        }

        /// <summary>
        /// Cancel is allowed only while no transfer is running; during a transfer cancellation goes
        /// through the CancelLoading message instead.
        /// </summary>
        private bool CancelTransferModalCommand_CanExecute(Window window)
        {
            return Transferring == false;
        }

        /// <summary>
        /// The view passes its own window as the command parameter.
        /// </summary>
        private void CancelTransferModalCommand_Execute(Window window)
        {
            window.Close();
        }

        private RelayCommand _transferDataCommand;

        public RelayCommand TransferDataCommand
        {
            get
            {
                return _transferDataCommand;
            }
            set
            {
                if (_transferDataCommand == value)
                    return;

                _transferDataCommand = value;
                RaisePropertyChanged(() => TransferDataCommand);
            }
        }

        private Boolean _performBackupIsChecked;
        public Boolean PerformBackupIsChecked
        {
            get { return _performBackupIsChecked; }
            set
            {
                if (_performBackupIsChecked == value)
                    return;

                _performBackupIsChecked = value;
                RaisePropertyChanged(() => PerformBackupIsChecked);
            }
        }

        private Boolean _showBackupCheckbox;
        public Boolean ShowBackupCheckbox
        {
            get { return _showBackupCheckbox; }
            set
            {
                if (_showBackupCheckbox == value)
                    return;

                _showBackupCheckbox = value;
                RaisePropertyChanged(() => ShowBackupCheckbox);
            }
        }
        private Boolean _showCancelButton;
        public Boolean ShowCancelButton
        {
            get { return _showCancelButton; }
            set
            {
                if (_showCancelButton == value)
                    return;

                _showCancelButton = value;
                RaisePropertyChanged(() => ShowCancelButton);
            }
        }


        /// <summary>
        /// Checks that an access system and a connection set are chosen, writes the log entry
        /// otherwise, and only then starts the transfer.
        /// </summary>
        private void TransferDataCommand_Execute()
        {
            // Each run starts with an empty log.
            _messageText.Length = 0;

            // Cast to the enum here, while Activate compares string forms.
            var systemMode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];

            if (Facility.SelectedAccessSystem == null || Facility.SelectedAccessSystem.AccessSystemName == "[no access systems]")
            {
                AddToMessageText("Error: An Access System is required in order to transfer data.");
            }
            else if (SelectedConnectionSet == null)
            {
                AddToMessageText("Error: a Connection Set is required in order to transfer data.");
            }
            else
            {
                    // Persists the selected connection set before anything is sent.
                    EnsureSavedConnectSet();

                    RaisePropertyChanged("MessageText", false);
                
                    // Set before the backup or send starts; OperationCompleted, DoBackup's failure
                    // paths or the door-command stage reset it.
                    Transferring = true;

                    // A backup runs only when checked and Online; SendToDevice then follows from
                    // worker_RunWorkerCompleted.
                    if (PerformBackupIsChecked && systemMode == SystemMode.Online)
                    {
                        DoBackup();
                    }
                    else
                    {
                        SendToDevice();
                    }
            }
        }

        /// <summary>
        /// Starts the device stage and resets the door-command stage so the next OperationCompleted
        /// call is treated as the first.
        /// </summary>
        private void SendToDevice()
        {
            SendingLatchOrRelease = false;
            LatchOrReleaseLabelText = "Processing ";

            // A plain transfer always goes to the helper. For a door command the helper runs only
            // when configuration is sent; otherwise the flow goes straight to OperationCompleted
            // and so to the door send.
            if (!ShowLatchOrReleaseLabel || SendConfigIsChecked)
            {
                _connectionManagerHelper.SendToDevice(Facility.SelectedAccessSystem.Unitkey, Facility.DatabasePath,
                                                      SendConfigIsChecked,
                                                      SendTenantInfoIsChecked,
                                                      GetTransactionsIsChecked,
                                                      ReceiveConfigIsChecked,
                                                      ReceiveTenantInfoIsChecked,
                                                      ResetUnitBufferIsChecked);
            }
            else
            {
                // Called directly, so a door command without configuration reaches the delayed
                // door send with no device transfer.
                OperationCompleted();
            }
        }


        /// <summary>
        /// If the ping fails, or it or the worker setup throws, only a message box is shown.
        /// Transferring was already set true by the caller and is reset here in those cases.
        /// </summary>
        private void DoBackup()
        {
            try
            {
                bool isOnline = OAuth.Ping();
                if (isOnline)
                {
                    if (_worker == null)
                    {
                        _worker = new BackgroundWorker();
                        _worker.DoWork += worker_DoWork;
                        _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
                    }
                    // If a backup is still running, no new one starts; Transferring stays true and
                    // the running backup's completion continues to SendToDevice.
                    if (_worker.IsBusy == false)
                    {
                        _worker.RunWorkerAsync();
                    }
                }
                else
                {
                    MessageBox.Show("Must be online in order to do a backup.");
                    Transferring = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.AddLog(ex.Message);
                MessageBox.Show(ex.Message);
                Transferring = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread. Errors are caught and shown here, so completion and the
        /// following device send still happen when the backup fails.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // FacilityId must be a valid Guid string, or the Guid constructor throws, which
                // the catch below reports.
                IxvadorService.SaveBackUp(SessionValues.Token, new Guid(Facility.FacilityId), Facility.DatabasePath);
            }
            catch (Exception ex)
            {
                string error = "ERROR saving backup: " + ex.Message + ex.GetInnerException();
                LogHelper.AddLog(error);
                MessageBox.Show(error);
            }

            // Runs whether or not the backup succeeded.
            ParentVM.ResetReminderTimer();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
        /// log and the send can touch bound properties. The message is added even after a failed
        /// backup.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AddToMessageText("Backup Completed");

            SendToDevice();
        }

        private void EnsureSavedConnectSet()
        {
            if (Facility == null || Facility.FacilityName == "[no properties]" || Facility.SelectedAccessSystem == null || Facility.SelectedAccessSystem.AccessSystemName == "[no access systems]")
            {
                return;
            }

            string databasePath = DatabaseHelper.JetConnectionString(Facility.DatabasePath);

            using (UnitSettingsRepository unitDb = new UnitSettingsRepository(databasePath))
            using (ConnectSetRepository connectDb = new ConnectSetRepository(databasePath))
            {
                var unitkey = Facility.UnitSettings.UnitKey;
                var unitSettings = unitDb.GetUnitSettings(unitkey);

                // A missing unitSettings record is skipped, as in FillConnectionSetDropdown. RID
                // null or 0 marks a set that is not yet in the database; after insert its new RID
                // is stored on the view model so later RID matching works.
                if (unitSettings != null && unitSettings.ConnectSet != SelectedConnectionSet.ConnectSetName)
                {
                    unitSettings.ConnectSet = SelectedConnectionSet.ConnectSetName;

                    if (SelectedConnectionSet.RID == null || SelectedConnectionSet.RID == 0)
                    {
                        var result = connectDb.InsertNew(SelectedConnectionSet.ToModel());
                        SelectedConnectionSet.RID = result.RID;
                    }

                    unitDb.UpdateUnitSettings(unitSettings);
                }
            }
        }

        /// <summary>
        /// Allowed only when idle, with either a data option checked or a door command set, and
        /// with a real facility and access system. Reads the field directly, matching the
        /// Transferring getter.
        /// </summary>
        private bool TransferDataCommand_CanExecute()
        {
            if (_transferring == false && (SomethingChecked || ShowLatchOrReleaseLabel))
            {
                return Facility != null && Facility.FacilityName != "[no properties]" && Facility.SelectedAccessSystem != null && Facility.SelectedAccessSystem.AccessSystemName != "[no access systems]";
            }

            return false;
        }

        /// <summary>
        /// ResetUnitBufferIsChecked is deliberately absent, so it never enables the command on its
        /// own.
        /// </summary>
        private bool SomethingChecked
        {
            get { return SendConfigIsChecked || SendTenantInfoIsChecked || GetTransactionsIsChecked || ReceiveConfigIsChecked || ReceiveTenantInfoIsChecked; }
        }

        /// <summary>
        /// Completion callback for the helper and SendToDevice. For a plain transfer it only ends
        /// Transferring; for a door command it runs in two stages keyed on SendingLatchOrRelease.
        /// </summary>
        private void OperationCompleted()
        {
            // A door command keeps Transferring true here because the door send is still to come.
            if (!ShowLatchOrReleaseLabel)
                Transferring = false;

            TransferDataCommand.RaiseCanExecuteChanged();

            if (ShowLatchOrReleaseLabel)
            {
                if (!SendingLatchOrRelease)
                {
                    // Marks that the door send has been scheduled, so the call that follows it
                    // takes the "Sent" branch.
                    SendingLatchOrRelease = true;
                    if (SomethingChecked)
                    {
                        AddToMessageText(String.Format("One moment before sending {0}...", GetLatchOrReleaselabel()));
                    }
                    // Transferring is already true; assigning it again does nothing.
                    Transferring = true;
                    
                    // After a data transfer the door send waits 20 seconds; with nothing checked
                    // it waits 1 second.
                    int interval;
                    if (SomethingChecked)
                    {
                        interval = 20;
                    }
                    else
                    {
                        interval = 1;
                    }

                    // The timer fires on the UI dispatcher; the handler added below stops it on
                    // the first tick, so it fires once.
                    var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(interval) };
                    timer.Start();
                    
                    timer.Tick += delegate
                    {
                        timer.Stop();
                        LatchOrReleaseLabelText = "Sending";

                        // The control panel command is queued at Send priority. It carries
                        // LatchDoor, ReleaseDoor and DoorNumber; for a refresh all three are false
                        // or 0.
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)delegate
                        {
                            _connectionManagerHelper.SendControlPanelCommand(Facility.SelectedAccessSystem.Unitkey, Facility.DatabasePath, LatchDoor, ReleaseDoor, DoorNumber);
                        });
                    };
                }
                else
                {
                    // Second stage: the door command has finished, so the label reads "Sent  LATCH
                    // Command" and the form unlocks.
                    LatchOrReleaseLabelText = "Sent";
                    Transferring = false;
                }
            }
        }

        /// <summary>
        /// Status callback handed to the helper in the constructor.
        /// </summary>
        private void SetStatus(string status)
        {
            StatusText = status;
        }

        public string StatusText
        {
            get { return _statusText; }

            set
            {
                if (String.Equals(_statusText, value, StringComparison.Ordinal))
                    return;
                _statusText = value;
                RaisePropertyChanged("StatusText", false);
            }
        }

        /// <summary>
        /// Read-only; writers change _messageText and raise MessageText themselves.
        /// </summary>
        public string MessageText
        {
            get { return _messageText.ToString(); }
        }

        private string _transferTitle;
        public string TransferTitle
        {
            get { return _transferTitle; }
            set
            {
                if (String.Equals(_transferTitle, value, StringComparison.Ordinal))
                    return;
                _transferTitle = value;
                RaisePropertyChanged(() => TransferTitle);
            }
        }

        /// <summary>
        /// Adds a line to the top of the log. After "A" and then "B", the text reads "B", newline,
        /// "A", newline, because a missing newline is added before inserting.
        /// </summary>
        private void AddToMessageText(string message)
        {
            //Since we are now inserting text at the top...
            if (!message.EndsWith(Environment.NewLine))
            {
                message += Environment.NewLine;
            }

            _messageText.Insert(0, message);
            RaisePropertyChanged("MessageText", false);
        }

        /// <summary>
        /// Reloads into the existing collection instead of replacing it; any error is written to
        /// the log rather than thrown.
        /// </summary>
        public void RefreshConnectionSets_Execute()
        {
            try
            {
                ConnectSetViewModel.LoadCollection(this.ConnectionSets);
            }
            catch (Exception e)
            {
                AddToMessageText("ERROR: " + e.Message);
            }
        }

        public ObservableCollection<ConnectSetViewModel> ConnectionSets
        {
            get { return _connectionSets; }
            set
            {
                if (_connectionSets == value)
                    return;

                _connectionSets = value;
                RaisePropertyChanged("ConnectionSets", false);

                // Raised together so a bound selection is looked up again in the new list.
                RaisePropertyChanged("SelectedConnectionSet", false);
            }
        }

        public ConnectSetViewModel SelectedConnectionSet
        {
            get { return _selectedConnectSet; }
            set
            {
                if (_selectedConnectSet == value)
                    return;
                _selectedConnectSet = value;
                RaisePropertyChanged("SelectedConnectionSet", false);
            }
        }

        /// <summary>
        /// Binds a new SendDataModal to the view model and asks the main window, through the
        /// messenger, to show it. For door commands a second dispatcher action, queued after the
        /// first at the same priority, runs the transfer at once if CanExecute allows it.
        /// </summary>
        private static void ShowSendDataModal(SendDataViewModel sendDataVm)
        {
            var window = new SendDataModal();
            window.DataContext = sendDataVm;

            Dispatcher dispatcher = Application.Current.Dispatcher;
            dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)delegate
            {
                ShowDialogWindowOnMainWindowMessage showDialogWindowOnMainWindowMessage = new ShowDialogWindowOnMainWindowMessage(window);
                Messenger.Default.Send<ShowDialogWindowOnMainWindowMessage>(showDialogWindowOnMainWindowMessage);
            });

            if (sendDataVm.ShowLatchOrReleaseLabel)
                dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)delegate
                {
                    // When the command cannot run, for example with no real access system, the
                    // dialog simply opens without sending.
                    if (sendDataVm.TransferDataCommand.CanExecute(null))
                    {
                        sendDataVm.TransferDataCommand.Execute(null);
                    }
                });
        }

        /// <summary>
        /// Passes no door flags, door 0 and no config send. With a non-null setDoorStatusMethod
        /// these values make RefreshDoorStatus true, so the modal performs a door-status refresh
        /// after a 1 second delay.
        /// </summary>
        public static void ShowSendDataModal(Action<string, int> setDoorStatusMethod, FacilityViewModel facility, AccessSystemViewModel accessSystem, ConnectSetViewModel connectSetToUse)
        {
            ShowSendDataModal(setDoorStatusMethod, false, false, 0, false, facility, accessSystem, connectSetToUse);
        }

        /// <summary>
        /// Door flags are set before ModalActivation so that Activate sees a door command and keeps
        /// the given facility; checkbox values come after, because Activate resets the send boxes
        /// to true.
        /// </summary>
        public static void ShowSendDataModal(Action<string, int> setDoorStatusMethod, bool latchDoor, bool releaseDoor, int doorNumber, bool sendConfig, FacilityViewModel facility = null, AccessSystemViewModel accessSystem = null, ConnectSetViewModel connectSetToUse = null)
        {
            var sendDataVm = ServiceLocator.Current.GetInstance<SendDataViewModel>();
            sendDataVm.LatchDoor = latchDoor;
            sendDataVm.ReleaseDoor = releaseDoor;
            sendDataVm.DoorNumber = doorNumber;
            // Refresh is inferred: no latch, no release, door 0 and a status callback present. For
            // example, latchDoor false, releaseDoor false, doorNumber 0 with a callback gives
            // true; any door number other than 0 gives false.
            sendDataVm.RefreshDoorStatus = !latchDoor && !releaseDoor && doorNumber == 0 && setDoorStatusMethod != null;
            sendDataVm.SetDoorStatusMethod(setDoorStatusMethod);
            sendDataVm.GetTransactionsIsChecked = false;
            
            // Activate sets this again from ShowBackupCheckbox when the call is not a door
            // command.
            sendDataVm.PerformBackupIsChecked = false;

            sendDataVm.ModalActivation(facility, accessSystem);

            // SendTenantInfoIsChecked false also re-enables the receive-config box; the receive
            // boxes themselves are not touched here.
            sendDataVm.SendConfigIsChecked = sendConfig;
            sendDataVm.SendTenantInfoIsChecked = false;

            // The set is matched by RID against the list just loaded by Activate; with no match
            // the selection becomes null and a transfer stops with the connection set error.
            if (connectSetToUse != null && sendDataVm.ConnectionSets != null)
            {
                sendDataVm.SelectedConnectionSet = sendDataVm.ConnectionSets.FirstOrDefault(c => c.RID == connectSetToUse.RID);
            }

            ShowSendDataModal(sendDataVm);
        }

        /// <summary>
        /// Opens a plain transfer with the door flags and status callback cleared, so Activate
        /// takes the main window's facility.
        /// </summary>
        public static void ShowSendDataModal(bool checkReceiveTransactions = false)
        {
            var sendDataVm = ServiceLocator.Current.GetInstance<SendDataViewModel>();
            sendDataVm.LatchDoor = false;
            sendDataVm.ReleaseDoor = false;
            sendDataVm.DoorNumber = 0;
            sendDataVm.RefreshDoorStatus = false;
            sendDataVm.SetDoorStatusMethod(null);

            sendDataVm.ModalActivation();

            // With checkReceiveTransactions true only transactions are fetched and no backup runs;
            // with false, configuration and tenant info are sent and a backup is requested.
            sendDataVm.SendConfigIsChecked = !checkReceiveTransactions;
            sendDataVm.SendTenantInfoIsChecked = !checkReceiveTransactions;
            sendDataVm.GetTransactionsIsChecked = checkReceiveTransactions;
            sendDataVm.PerformBackupIsChecked = !checkReceiveTransactions;

            ShowSendDataModal(sendDataVm);
        }
    }
}
