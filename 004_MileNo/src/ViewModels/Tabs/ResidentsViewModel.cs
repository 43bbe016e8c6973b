/*
 * Loads the tenants of the selected facility's access system from a Jet database into an
 * observable list, tracks one current resident, and shows it in either a single-resident editor or
 * a bulk-add editor. The same view model runs the save, cancel, delete, remove-credential,
 * remove-directory-code and bulk-credential-delete commands. Activate registers for
 * GetUserResponseMessage and builds the editor through SingleOrMultiple, and Deactivate
 * unregisters. The _ignoreResidentChanges flag is shared state: while it is set, the
 * CurrentResident and SingleOrMultiple setters skip the dirty-tab prompt of MainWindowViewModel,
 * so reloads done by code do not ask the user. Dialogs are shown by sending
 * ShowDialogWindowOnMainWindowMessage, and their view models are read as soon as Send returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarveVik.Enums;
using GarveVik.Helpers;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.Providers;
using MileNo.ServiceModels;
using MileNo.ViewModels.Dialogs;
using MileNo.Views.Dialogs;
using MileNoCom;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Tabs
{
    /// <summary>
    /// Tab view model for residents; it takes the resources tab title and two flags from the base
    /// class, and uses the base class's CurrentFacility, CurrentAccessSystem, Errors and SetErrors
    /// throughout.
    /// </summary>
    public class ResidentsViewModel : BaseTabViewModel
    {
        /// <summary>
        /// These display strings double as mode keys: they fill ResidentEditorTypes and are
        /// compared directly against SingleOrMultiple and _singleOrMultiple, so changing the text
        /// changes both the combo items and the mode checks.
        /// </summary>
        public const string MultipleResidents = "Multiple Residents";
        public const string SingleResident = "Single Resident";

        /// <summary>
        /// Guards Messenger registration so that repeated Activate or Deactivate calls register or
        /// unregister the handler only once.
        /// </summary>
        private bool _listeningForResponseMessage;
        private bool _showRemoveDirectoryCode;
        private bool _showRemoveCredentialButtons;
        /// <summary>
        /// When true, the CurrentResident, SingleOrMultiple and NewCommand paths skip asking
        /// MainWindowViewModel whether to discard a dirty tab; code that sets it either restores
        /// the previous value or resets it to false afterwards.
        /// </summary>
        private bool _ignoreResidentChanges;
        private string _singleOrMultiple;
        private ObservableCollection<string> _residentEditorTypes;
        private MileNo.ViewModels.Controls.BaseResidentEditorControlViewModel _editorViewModel;
        private ObservableCollection<TenantViewModel> _residents;
        private TenantViewModel _currentResident;
        private RelayCommand<MileNo.Enums.CredentialNumber> _removeCredentialCommand;
        private RelayCommand _bulkDeleteCredentialsCommand;
        private RelayCommand _removeDirectoryCodeCommand;
        private RelayCommand _deleteResidentCommand;
        private RelayCommand _cancelCommand;
        private RelayCommand _sendToSystemCommand;
        private RelayCommand _saveCommand;
        private RelayCommand _newCommand;

        /// <summary>
        /// Commands are created once here; their CanExecute delegates are only re-queried when
        /// RaiseCanExecuteChanged is called, which the CurrentResident setter does for the save,
        /// cancel, remove-credential and delete commands.
        /// </summary>
        public ResidentsViewModel()
            : base(MileNo.Properties.Resources.Tab_Residents, true, false)
        {
            NewCommand = new RelayCommand(NewCommand_Execute);
            SaveCommand = new RelayCommand(SaveCommand_Execute, SaveCommand_CanExecute);
            DeleteResidentCommand = new RelayCommand(DeleteResidentCommand_Execute, DeleteResidentCommand_CanExecute);
            CancelCommand = new RelayCommand(CancelCommand_Execute, CancelCommand_CanExecute);
            SendToSystemCommand = new RelayCommand(SendToSystemCommand_Execute, SendToSystemCommand_CanExecute);
            RemoveDirectoryCodeCommand = new RelayCommand(RemoveDirectoryCodeCommand_Execute, RemoveDirectoryCodeCommand_CanExecute);
            RemoveCredentialCommand = new RelayCommand<MileNo.Enums.CredentialNumber>(RemoveCredentialCommand_Execute, RemoveCredentialCommand_CanExecute);
            BulkDeleteCredentialsCommand = new RelayCommand(BulkDeleteCredentialsCommand_Execute, BulkDeleteCredentialsCommand_CanExecute);
        }

        /// <summary>
        /// Pairs with Activate: the message handler is removed when the tab goes inactive, so
        /// questions sent by other code are only answered while this tab is active.
        /// </summary>
        protected override void Deactivate()
        {
            if (_listeningForResponseMessage)
            {
                _listeningForResponseMessage = false;
                Messenger.Default.Unregister<GetUserResponseMessage>(this, GetUserResponse);
            }
        }

        /// <summary>
        /// Answers a GetUserResponseMessage by showing a message box owned by the main window and
        /// writing the chosen button back onto the same message object, so the sender reads
        /// UserResponse after Send returns. First requires a MainWindow to be open and throws
        /// InvalidOperationException otherwise.
        /// </summary>
        private void GetUserResponse(GetUserResponseMessage getResponse)
        {
            Window currentDialog = Application.Current.Windows.OfType<Window>().First(x => x.GetType() == typeof(MileNo.Views.MainWindow));
            MessageBoxResult result = MessageBox.Show(currentDialog, getResponse.Question, "Response Required",
                           getResponse.Buttons);
            getResponse.UserResponse = result;
        }

        /// <summary>
        /// Property-change notifications and resident-change prompts are suppressed while the tab
        /// rebuilds its state; the previous flag value is saved so that an outer caller that had
        /// already set it keeps it after this returns.
        /// </summary>
        protected override void Activate()
        {
            IgnorePropertyChanged = true;
            bool tmpIgnoreResidentChanges = _ignoreResidentChanges;
            _ignoreResidentChanges = true;

            if (!_listeningForResponseMessage)
            {
                _listeningForResponseMessage = true;
                Messenger.Default.Register<GetUserResponseMessage>(this, GetUserResponse);
            }

            // The editor types are recreated on each activation, but SingleOrMultiple uses an
            // ordinal equality check, so the editor is rebuilt only when the current mode is not
            // already SingleResident.
            ResidentEditorTypes = new ObservableCollection<string>(new[] { SingleResident, MultipleResidents });
            SingleOrMultiple = ResidentEditorTypes[0];
            // Reloads the list from the database and reselects the previously current resident by
            // RID when it is still present.
            UpdateResidents();
            // SystemsExist depends on the facility's current access system, which may have changed
            // while the tab was inactive, so it is re-announced here.
            RaisePropertyChanged("SystemsExist", false);

            IgnorePropertyChanged = false;
            _ignoreResidentChanges = tmpIgnoreResidentChanges;
        }

        /// <summary>
        /// Runs the save command synchronously and reports success only when both the tab's Errors
        /// and the editor's ErrorMsg are empty; string concatenation treats null as empty, so null
        /// and "" both count as no error.
        /// </summary>
        public override bool Save()
        {
            SaveCommand.Execute(null);
            return string.IsNullOrEmpty(Errors + EditorViewModel.ErrorMsg);
        }

        /// <summary>
        /// Restores the current selection after a cancel. The TenantID is captured first because
        /// the cancel reloads the list and may replace CurrentResident with another instance.
        /// </summary>
        public override void CancelSave()
        {
            var curId = CurrentResident.TenantID;

            // The dirty flag is cleared before the cancel runs, so the reload and reselection
            // below do not trigger a discard-changes prompt.
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            CancelCommand.Execute(null);
            // The resident is matched by TenantID rather than by reference because the reload
            // creates new TenantViewModel instances; if the resident is gone, the selection made
            // by the reload is kept.
            var foundResident = Residents.FirstOrDefault(r => r.TenantID == curId);
            if(foundResident != null)
            {
                _ignoreResidentChanges = true;
                CurrentResident = Residents.First(r => r.TenantID == curId);
                _ignoreResidentChanges = false;
                // Re-announces CurrentResident at ContextIdle priority together with its list
                // index, so the view can refresh its selection after the binding updates of the
                // cancel have settled.
                RaisePropertyChangedOnContextIdle("CurrentResident");
            }
        }

        /// <summary>
        /// Reloads Residents from the tenant repository for the selected access system's unit key.
        /// With updateCurrent true, the previous resident is kept when its RID is still listed,
        /// otherwise the first tenant is chosen. For example, with a current RID of "17" and
        /// reloaded RIDs 5, 17 and 22, RID 17 is selected; if 17 is gone, 5 is selected. With
        /// updateCurrent false, or when no tenants come back, CurrentResident is set to null and
        /// the caller must select one.
        /// </summary>
        private void UpdateResidents(bool updateCurrent = true)
        {
            string databasePath = CurrentFacility.DatabasePath;
            AccessSystemViewModel currentAccessSystem = CurrentFacility.SelectedAccessSystem;
            // The bracketed names are placeholder entries for "no facility" and "no access
            // system"; the database is only queried when both a real facility and a real access
            // system are selected.
            if (currentAccessSystem != null && CurrentFacility.FacilityName != "[no properties]" &&
                currentAccessSystem.AccessSystemName != "[no access systems]")
            {
                // "0" marks that there is no previous selection to restore.
                var currentResidentId = CurrentResident != null ? CurrentResident.RID : "0";

                string connectionString = DatabaseHelper.JetConnectionString(databasePath);
                using (var tenantRepo = new TenantRepository(connectionString))
                {
                    var rs = tenantRepo.GetTenantsWithDirectoryCodes(currentAccessSystem.Unitkey).Select(TenantViewModel.Map).ToList();

                    // An existing collection is cleared and refilled instead of replaced. This
                    // keeps bindings attached to the same instance and avoids the Residents
                    // setter, which would also select the first resident.
                    if (Residents != null)
                    {
                        Residents.Clear();
                        rs.ForEach(Residents.Add);
                    }
                    else
                    {
                        Residents = new ObservableCollection<TenantViewModel>(rs);
                    }
                    // The else branch covers both an empty result and updateCurrent being false.
                    if (updateCurrent && rs.Any())
                    {
                        if (currentResidentId != "0")
                        {
                            TenantViewModel foundResident = rs.FirstOrDefault(r => r.RID == currentResidentId);
                            CurrentResident = foundResident ?? rs.First();
                        }
                        else
                        {
                            CurrentResident = rs.First();
                        }
                    }
                    else
                    {
                        CurrentResident = null;
                    }
                }
            }
            else
            {
                // Without a usable access system the list is only emptied; the database is not
                // opened and CurrentResident is left unchanged.
                Residents.Clear();
            }

        }
        #region Properties
        /// <summary>
        /// Returns this instance, giving bindings a property path to the tab view model itself.
        /// </summary>
        public ResidentsViewModel CurrentTabViewModel
        {
            get { return this; }
        }

        /// <summary>
        /// The getter creates the collection on first use and, on every read, enables the editor
        /// only when at least one resident is loaded. EditorViewModel's setter raises "Residents"
        /// so that this side effect runs again for a newly assigned editor.
        /// </summary>
        public ObservableCollection<TenantViewModel> Residents
        {
            get
            {
                if (_residents == null)
                    _residents = new ObservableCollection<TenantViewModel>();
                if (_editorViewModel != null)
                    _editorViewModel.Enabled = _residents.Count > 0;

                return _residents;
            }
            set
            {
                // Assigning a different collection instance selects its first element, or null
                // when it is empty.
                if (_residents == value) return;
                _residents = value;
                RaisePropertyChanged("Residents", false);
                CurrentResident = Residents.FirstOrDefault();
            }
        }

        /// <summary>
        /// Read access depends on the selected access system: it yields null when there is none or
        /// it is the placeholder. When nothing is stored, it creates, stores and returns a blank
        /// tenant for that unit key with ActiveTenant "-1" and Modified "1". A stored resident is
        /// returned whether or not its UnitKey matches, because the ?? only builds a blank when the
        /// field is null.
        /// </summary>
        public TenantViewModel CurrentResident
        {
            get
            {
                // We should only return a Resident IF we have an Access System
                if (CurrentFacility != null &&
                    CurrentFacility.SelectedAccessSystem != null &&
                    CurrentFacility.SelectedAccessSystem.AccessSystemName != "[no access systems]")
                {
                    // if the _currentResident already has an correct Access System then return it... otherwise create a new one
                    if (_currentResident != null && (_currentResident.UnitKey == CurrentFacility.SelectedAccessSystem.Unitkey))
                    {
                        return _currentResident;
                    }
                    return _currentResident ?? (_currentResident = new TenantViewModel
                    {
                        UnitKey = CurrentFacility.SelectedAccessSystem.Unitkey,
                        ActiveTenant = "-1",
                        Modified = "1"
                    });
                }
                return null;
            }
            // A non-null change made while the tab is dirty, and not under _ignoreResidentChanges,
            // first asks MainWindowViewModel.CancelSwitchingTabs. Any other change is applied
            // immediately: group resolution, notifications, editor hand-off, command refresh, and
            // clearing the dirty flag.
            set
            {
                if (_currentResident == value) return;
                MainWindowViewModel tabViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                if (value != null && !_ignoreResidentChanges && tabViewModel.CurrentTabIsDirty)
                {
                    bool result = tabViewModel.CancelSwitchingTabs();
                    // When the switch is cancelled, the stored resident is kept and re-announced
                    // at ContextIdle, so a list that already moved its selection snaps back to the
                    // old resident.
                    if (result)
                    {
                        RaisePropertyChangedOnContextIdle("CurrentResident");
                    }
                    else
                    {
                        // When the switch is allowed, the assignment is deferred through the
                        // dispatcher rather than done inside the running setter call.
                        SetCurrentResidentOnDispatcher(value);
                    }
                }
                else
                {
                    _currentResident = value;
                    RaisePropertyChanged("ShowRemoveDirectoryCode");
                    RaisePropertyChanged("ShowRemoveCredentialButtons");

                    // A resident without a selected group gets one: the default group when GroupID
                    // is empty, otherwise the group whose RID equals GroupID, or null when none
                    // matches.
                    if (_currentResident != null && _currentResident.SelectedTenantGroup == null)
                    {
                        if (string.IsNullOrEmpty(_currentResident.GroupID))
                        {
                            _currentResident.SelectedTenantGroup = _currentResident.GetDefaultGroup();
                        }
                        else
                        {
                            _currentResident.SelectedTenantGroup = _currentResident.TenantGroups.FirstOrDefault(g => g.RID == _currentResident.GroupID);
                        }
                    }
                    
                    // CurrentResident is announced before the editor receives the tenant, so the
                    // bindings see the new resident first.
                    RaisePropertyChanged("CurrentResident", false);

                    var edViewModel = EditorViewModel;
                    if (edViewModel != null)
                    {
                        // The editor gets the raw value, not the getter result, so null stays null
                        // here even though reading CurrentResident could produce a blank tenant.
                        edViewModel.CurrentTenant = value;
                        // The stored flags follow whether the editor has a tenant; the property
                        // getters also require a TenantID, so unsaved tenants never show the
                        // remove buttons.
                        ShowRemoveDirectoryCode = edViewModel.CurrentTenant != null;
                        ShowRemoveCredentialButtons = edViewModel.CurrentTenant != null; // Need the TenantID to call the delete method
                    }
                    else
                    {
                        ShowRemoveDirectoryCode = false;
                        ShowRemoveCredentialButtons = false;
                    }
                    
                    // Re-queries the commands whose CanExecute depends on the current resident.
                    SaveCommand.RaiseCanExecuteChanged();
                    CancelCommand.RaiseCanExecuteChanged(); 
                    RemoveCredentialCommand.RaiseCanExecuteChanged();
                    DeleteResidentCommand.RaiseCanExecuteChanged();

                    // Every accepted selection clears the main window's dirty flag, so changing
                    // the resident also discards the record of pending edits.
                    tabViewModel.CurrentTabIsDirty = false;
                }
            }
        }

        /// <summary>
        /// Applies a resident change that the dirty-tab prompt allowed. The work is queued at
        /// ContextIdle, so it runs after the current input and binding work has finished.
        /// </summary>
        private void SetCurrentResidentOnDispatcher(TenantViewModel resident)
        {
            Application.Current.Dispatcher.BeginInvoke(
                    (Action)(() =>
                    {
                        // The change is dropped if the user has meanwhile moved to another tab, or
                        // if the resident already current has the same RID.
                        if (ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedTab.GetType() == typeof(ResidentsViewModel))
                        {
                            if (CurrentResident != null && CurrentResident.RID != resident.RID)
                            {
                                var tmpIgnoreResidentChanges = _ignoreResidentChanges;
                                // The flag is set so that the setter called below does not prompt
                                // a second time; its earlier value is restored afterwards.
                                _ignoreResidentChanges = true;
                                CurrentResident = resident;
                                // The index is sent only when the resident is in the list, which
                                // lets the view update its layout for that row.
                                TenantViewModel foundResident = Residents.FirstOrDefault(r => r.RID == resident.RID);
                                if (foundResident != null)
                                {
                                    var index = Residents.IndexOf(foundResident);
                                    var message = new UpdateControlLayoutsMessage(this, index);
                                    Messenger.Default.Send(message);
                                }
                                _ignoreResidentChanges = tmpIgnoreResidentChanges;
                            }
                        }
                    }),
                    DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Re-raises a property at ContextIdle together with the current resident's list index. It
        /// does nothing when there is no current resident or when its RID is not in Residents, for
        /// example for a new unsaved tenant.
        /// </summary>
        private void RaisePropertyChangedOnContextIdle(string propertyName)
        {
            if (CurrentResident != null)
            {
                TenantViewModel tenant = Residents.FirstOrDefault(r => r.RID == CurrentResident.RID);
                if (tenant != null)
                {
                    var index = Residents.IndexOf(tenant);
                    var message = new UpdateControlLayoutsMessage(this, index);
                    UpdateControlLayoutsMessage.RaisePropertyChangedAndSendUpdateControlLayouts(GetType(), this, propertyName, true, message);
                }
            }
        }

        public MileNo.ViewModels.Controls.BaseResidentEditorControlViewModel EditorViewModel
        {
            get { return _editorViewModel; }
            // A new editor raises "Residents" so the Residents getter re-applies the editor's
            // Enabled state, and raises SystemsExist so dependent bindings refresh.
            set
            {
                if (_editorViewModel == value) return;
                _editorViewModel = value;
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("EditorViewModel", false);
                RaisePropertyChanged("SystemsExist", false);
            }
        }

        public ObservableCollection<string> ResidentEditorTypes
        {
            get { return _residentEditorTypes; }
            set
            {
                if (_residentEditorTypes == value) return;
                _residentEditorTypes = value;
                RaisePropertyChanged("ResidentEditorTypes", false);
            }
        }

        public string SingleOrMultiple
        {
            get { return _singleOrMultiple; }
            // Switching to MultipleResidents while the tab is dirty asks whether to discard
            // changes; switching to SingleResident never prompts. Setting a mode builds a fresh
            // editor for it and clears the dirty flag.
            set
            {
                if (string.Equals(_singleOrMultiple, value, StringComparison.Ordinal)) return;
                MainWindowViewModel tabViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                if (value == MultipleResidents && !_ignoreResidentChanges && tabViewModel.CurrentTabIsDirty)
                {
                    bool result = tabViewModel.CancelSwitchingTabs();
                    // When the user cancels, the stored mode is kept and re-announced, so the mode
                    // selector returns to its old value.
                    if (result)
                    {
                        var message = new UpdateControlLayoutsMessage(this, "SingleOrMultiple");
                        UpdateControlLayoutsMessage.RaisePropertyChangedAndSendUpdateControlLayouts(GetType(), this, "SingleOrMultiple", true, message);
                        return;
                    }
                }
                _singleOrMultiple = value;
                RaisePropertyChanged("SingleOrMultiple", false);
                RaisePropertyChanged("IsSingle", false);

                // The single editor gets the current access system before a resident is assigned.
                if (_singleOrMultiple == SingleResident)
                {
                    EditorViewModel = new MileNo.ViewModels.Controls.SingleResidentEditorControlViewModel
                    {
                        CurrentAccessSystem = CurrentAccessSystem
                    };
                    // The resident is first set to null so that the next assignment always passes
                    // the setter's equality check and hands the tenant to the new editor, even
                    // when the first resident was already current.
                    CurrentResident = null;
                    if (Residents.Any())
                        CurrentResident = Residents[0];

                    // Both credential slots are relabelled after the resident is assigned; the
                    // bulk-add path uses a different resource label.
                    EditorViewModel.Credential1.NumberText = MileNo.Properties.Resources.SingleResCredNumLabel;
                    EditorViewModel.Credential2.NumberText = MileNo.Properties.Resources.SingleResCredNumLabel;
                }
                else
                {
                    // Any value other than SingleResident is treated as bulk-add mode.
                    SetUpBulkAdd();
                }
                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            }
        }


        /// <summary>
        /// Evaluated on demand from SingleOrMultiple; the setter raises "IsSingle" whenever the
        /// mode changes.
        /// </summary>
        public bool IsSingle
        {
            get { return SingleOrMultiple == SingleResident; }
        }

        public bool ShowRemoveDirectoryCode
        {
            // The stored flag alone cannot show the button: the current resident must also have a
            // TenantID, meaning it has been saved.
            get { return (CurrentResident != null && CurrentResident.HasTenantID && _showRemoveDirectoryCode); }
            set
            {
                if (_showRemoveDirectoryCode == value) return;
                _showRemoveDirectoryCode = value;
                RaisePropertyChanged("ShowRemoveDirectoryCode", false);
            }
        }

        public bool ShowRemoveCredentialButtons
        {
            // Same rule as ShowRemoveDirectoryCode: the stored flag combined with a saved current
            // resident.
            get { return (CurrentResident != null && CurrentResident.HasTenantID && _showRemoveCredentialButtons); }
            set
            {
                if (_showRemoveCredentialButtons == value) return;
                _showRemoveCredentialButtons = value;
                RaisePropertyChanged("ShowRemoveCredentialButtons", false);
            }
        }
        
        #endregion

        #region Commands

        #region RemoveCredential

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
        public RelayCommand<MileNo.Enums.CredentialNumber> RemoveCredentialCommand
        {
            get { return _removeCredentialCommand; }
            set
            {
                if (_removeCredentialCommand == value) return;
                _removeCredentialCommand = value;
                RaisePropertyChanged("RemoveCredentialCommand");
            }
        }

        /// <summary>
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        public bool RemoveCredentialCommand_CanExecute(MileNo.Enums.CredentialNumber credentialNumber)
        {
            // Only needs a current resident; because the CurrentResident getter creates a blank
            // tenant when nothing is stored, this is true whenever a real access system is
            // selected.
            if (CurrentResident == null) return false;
            return true;
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        public void RemoveCredentialCommand_Execute(MileNo.Enums.CredentialNumber credentialNumber)
        {
            // Asks through a two-option dialog whether to unlink the credential from the resident,
            // delete its bank record, or both; the two checkboxes are handled independently below.
            var deleteConfirmationModal = new DeleteConfirmationModal();
            deleteConfirmationModal.DeleteConfirmationText = "remove credential from user";
            deleteConfirmationModal.Delete2ConfirmationText = "delete credential from database";
            deleteConfirmationModal.HeaderLabelText = "DELETE CONFIRMATION";
            DeleteConfirmationModalViewModel viewModel = (deleteConfirmationModal.DataContext as DeleteConfirmationModalViewModel);
            viewModel.Init(true);
            var showDialogMsg = new ShowDialogWindowOnMainWindowMessage(deleteConfirmationModal);
            Messenger.Default.Send(showDialogMsg);

            // Deleted false means the dialog closed without confirming, so nothing is changed.
            if (viewModel.Deleted == false) return;

            try
            {
                // ResidentCredential1 selects the editor's first slot; any other value selects the
                // second.
                var credential = credentialNumber == MileNo.Enums.CredentialNumber.ResidentCredential1 ? EditorViewModel.Credential1 : EditorViewModel.Credential2;
                if (viewModel.DeleteIsChecked)
                {
                    RemoveCredentialFromUser(CurrentFacility.UnitSettings.UnitKey, credential.RecordId.ToString(), credentialNumber);
                    if (viewModel.Delete2IsChecked == false)
                    {
                        MessageBox.Show("Credential has been removed from the user");
                    }
                }

                // Runs after any unlink, so with both boxes checked the credential is unlinked
                // first and then its bank record is deleted.
                if (viewModel.Delete2IsChecked)
                {
                    // Also Delete
                    DeleteCredentialFromDatabase(credential);
                    MessageBox.Show("Credential has been removed from the user and deleted from the database");
                }
            }
            catch (Exception ex)
            {
                // Any failure in either step is logged and shown through the tab's error display;
                // a step already completed before the failure is not rolled back.
                LogHelper.AddLog(ex.Message);
                SetErrors(new[] { ex.Message });
            }
        }
        #endregion

        #region BulkRemoveCredentials

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
        public RelayCommand BulkDeleteCredentialsCommand
        {
            get { return _bulkDeleteCredentialsCommand; }
            set
            {
                if (_bulkDeleteCredentialsCommand == value) return;
                _bulkDeleteCredentialsCommand = value;
                RaisePropertyChanged("BulkDeleteCredentialsCommand");
            }
        }

        /// <summary>
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        public bool BulkDeleteCredentialsCommand_CanExecute()
        {
            return true;
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        public void BulkDeleteCredentialsCommand_Execute()
        {
            // Deletes every credential-bank entry of one type whose PIN falls in an inclusive
            // range chosen in a dialog, unlinking it first from any loaded resident that holds it.
            var deleteConfirmationModal = new BulkDeleteCredentialsModal();
            BulkDeleteCredentialsModalViewModel viewModel = (deleteConfirmationModal.DataContext as BulkDeleteCredentialsModalViewModel);
            viewModel.Init();
            var showDialogMsg = new ShowDialogWindowOnMainWindowMessage(deleteConfirmationModal);
            Messenger.Default.Send(showDialogMsg);

            if (viewModel.Deleted == false) return;

            try
            {
                // The loading overlay is shown before any database work, and the finally block
                // hides it on success, on failure, and when the range is rejected.
                Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Show));
                GarveVik.Enums.CredentialType credentialType = viewModel.CredentialType;
                var startNumber = viewModel.StartNumber;
                var endNumber = viewModel.EndNumber;
                // Nothing is deleted unless a type is chosen and both bounds are set and positive;
                // a rejected range ends without any message.
                if (credentialType != GarveVik.Enums.CredentialType.None &&
                    startNumber.HasValue && startNumber.Value > 0 &&
                    endNumber.HasValue && endNumber.Value > 0)
                {
                    IEnumerable<CredentialBank> credentialBankItems = null;
                    var connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", CurrentFacility.DatabasePath);
                    using (var residentRepo = new CredentialBankRepository(connectionString))
                    {
                        // The filter keeps entries whose PINNo lies between the bounds inclusive;
                        // for start 100 and end 105, PINs 100 through 105 match, and a start above
                        // the end matches nothing. ToList loads the matches before any entry is
                        // deleted.
                        credentialBankItems = residentRepo.GetCredentialBanks(CurrentFacility.UnitSettings.UnitKey)
                                              .Where(cb => cb.CredentialType == (int)credentialType &&
                                            cb.PINNo.HasValue && cb.PINNo.Value >= startNumber.Value &&
                                            cb.PINNo.HasValue && cb.PINNo.Value <= endNumber.Value).ToList();
                        foreach (var credentialBank in credentialBankItems)
                        {
                            // Credential IDs on tenants are stored as strings, so the bank RID is
                            // converted to text for comparison.
                            var credId = credentialBank.RID.Value.ToString();
                            // Only residents already loaded in Residents are checked. The first
                            // one holding the credential in either slot is used, and the slot is
                            // chosen by whether CredentialID1 matches.
                            var tenant = Residents.FirstOrDefault(r => !string.IsNullOrEmpty(r.CredentialID1) && r.CredentialID1 == credId ||
                                (!string.IsNullOrEmpty(r.CredentialID2) && r.CredentialID2 == credId));
                            if (tenant != null)
                            {
                                RemoveCredentialFromUser(CurrentFacility.UnitSettings.UnitKey, credId, tenant.CredentialID1 == credId ? MileNo.Enums.CredentialNumber.ResidentCredential1 : MileNo.Enums.CredentialNumber.ResidentCredential2, tenant);
                            }
                            // The bank entry is deleted whether or not a resident held it.
                            residentRepo.DeleteCredentialBank(credentialBank);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.AddLog(ex.Message);
                SetErrors(new[] { ex.Message });
            }
            finally
            {
                Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Hide));
            }
        }

        /// <summary>
        /// Clears one credential slot of a tenant in memory and in the database, then regenerates
        /// the tenant's program steps. With no tenant given it acts on CurrentResident and also
        /// replaces the editor's slot with a blank credential view model; with a tenant given only
        /// that tenant object is changed.
        /// </summary>
        public void RemoveCredentialFromUser(string unitKey, string credRID, MileNo.Enums.CredentialNumber credNumber, TenantViewModel tenant = null)
        {
            var tenantId = string.Empty;
            var databasePath = CurrentFacility.DatabasePath;

            if (tenant == null)
            {
                tenantId = CurrentResident.TenantID;
                var cbProvider = new CredentialBankProvider { DatabasePath = databasePath };
                // An empty credential id makes the provider return a credential view model for the
                // unit that is not tied to an existing bank record, and this becomes the editor's
                // emptied slot.
                ViewModels.Controls.ResidentCredentialViewModel credential = cbProvider.GetCredentialViewModel(unitKey, string.Empty);

                // remove credential from current viewmodel
                if (credNumber == MileNo.Enums.CredentialNumber.ResidentCredential1)
                {
                    EditorViewModel.CurrentTenant.CredentialID1 = null;
                    EditorViewModel.Credential1 = credential;
                }
                else
                {
                    EditorViewModel.CurrentTenant.CredentialID2 = null;
                    EditorViewModel.Credential2 = credential;
                }
            }
            else
            {
                tenantId = tenant.TenantID;
                if (credNumber == MileNo.Enums.CredentialNumber.ResidentCredential1)
                    tenant.CredentialID1 = null;
                else
                    tenant.CredentialID2 = null;
            }


            // Both the COM manager and the repository are opened on the same Jet connection string
            // and disposed in reverse order.
            var connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", databasePath);
            using (var tcm = new TenantCOMManager(connectionString))
            {
                using (var tenantRepo = new TenantRepository(connectionString))
                {
                    // The column name is built from the enum's integer value, so CredentialNumber
                    // values must match the numeric suffixes of the tenant's credential columns.
                    tenantRepo.ClearTenantCredential(unitKey, credRID, "CredentialID" + (int)credNumber);
                    // Convert.ToInt32 requires numeric unit and tenant ids; a non-numeric or empty
                    // string throws FormatException, which reaches the calling command's catch
                    // block.
                    tcm.GenerateTenantProgramSteps(Convert.ToInt32(unitKey), Convert.ToInt32(tenantId));
                }
            }
        }

        /// <summary>
        /// Deletes only the bank record converted from the credential view model; tenant links and
        /// program steps are not touched here.
        /// </summary>
        public void DeleteCredentialFromDatabase(ViewModels.Controls.ResidentCredentialViewModel credential)
        {
            var connectionString = DatabaseHelper.JetConnectionString(CurrentFacility.DatabasePath);
            using (var credentialBankRepo = new CredentialBankRepository(connectionString))
            {
                credentialBankRepo.DeleteCredentialBank(credential.GetCredentialBank());
            }
        }
        #endregion

        #region RemoveDirectoryCode


        #region RemoveDirectoryCommand

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
        public RelayCommand RemoveDirectoryCodeCommand
        {
            get { return _removeDirectoryCodeCommand; }
            set
            {
                if (_removeDirectoryCodeCommand == value) return;
                _removeDirectoryCodeCommand = value;
                RaisePropertyChanged("RemoveDirectoryCodeCommand");
            }
        }

        /// <summary>
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        public bool RemoveDirectoryCodeCommand_CanExecute()
        {
            // Requires a directory code that already has a RID, that is, one stored in the
            // database.
            if (CurrentResident == null)
                return false;
            return (CurrentResident.UnitDirectoryCode != null) && CurrentResident.UnitDirectoryCode.RID.HasValue;
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        public void RemoveDirectoryCodeCommand_Execute()
        {
            // Before removing, the tenant is re-read from the database; if its stored directory
            // code differs from the one in memory, the user has unsaved edits and must save or
            // cancel first.
            string connectionString = DatabaseHelper.JetConnectionString(CurrentFacility.DatabasePath);

            using (var repo = new TenantRepository(connectionString))
            {
                var tenant = repo.GetTenantsWithDirectoryCodes(CurrentResident.UnitKey).FirstOrDefault(t => t.TenantID == CurrentResident.TenantID);
                if (tenant.UnitDirectoryCode != null && tenant.UnitDirectoryCode.DirectoryCode != CurrentResident.UnitDirectoryCode.DirectoryCode)
                {
                    MessageBox.Show("The Directory Code for this user has been modified.  Please Cancel or Save before removing the Directory Code.");
                    return;
                }
            }

            // The number of tenants found by the repository for this unit, code and tenant is
            // passed to the dialog's Init.
            int numTenantsWithCode = 0;
            using (var tenantRepo = new DirectoryCodeRepository(connectionString))
            {
                numTenantsWithCode = tenantRepo.GetTotalTenantsWithDirectoryCode(
                    CurrentResident.UnitKey,
                    CurrentResident.UnitDirectoryCode.DirectoryCode, CurrentResident.TenantID);
            }
            var removeDirectoryCodeMessageBox = new RemoveDirectoryCodeModal();
            RemoveDirectoryCodeModalViewModel viewModel = (removeDirectoryCodeMessageBox.DataContext as RemoveDirectoryCodeModalViewModel);
            viewModel.Init(numTenantsWithCode);
            var showDialogMsg = new ShowDialogWindowOnMainWindowMessage(removeDirectoryCodeMessageBox);
            Messenger.Default.Send(showDialogMsg);

            // Saved false means the dialog was dismissed without confirming.
            if (viewModel.Saved == false) return;

            try
            {
                // The code is captured before the remove branch nulls it on the resident, so the
                // delete branch can still use it.
                var unitDirectoryCode = _currentResident.UnitDirectoryCode;
                // Removing only unlinks the code from this tenant, in memory and in the database;
                // the code record itself stays.
                if (viewModel.RemoveIsChecked)
                {
                    _currentResident.DirectoryCode = null;
                    _currentResident.UnitDirectoryCode = null;
                    using (var repo = new TenantRepository(connectionString))
                    {
                        repo.ClearTenantDirectoryCode(CurrentResident.UnitKey, CurrentResident.TenantID);
                    }
                }
                if (viewModel.DeleteIsChecked)
                {
                    // Deleting acts on the code record itself. A non-null Modified value selects
                    // extra program-step work before the record is deleted.
                    var directoryCode = unitDirectoryCode.ToModel();
                    using (var repo = new DirectoryCodeRepository(connectionString))
                    {
                        if (directoryCode.Modified != null)
                        {
                            using (var sendProgramSteps = new SendProgStepsManager(connectionString, Convert.ToInt32(CurrentResident.UnitKey)))
                            {
                                // "1" removes the pending program step for this code; "2" and "0"
                                // generate directory-code program steps with the value 3; any
                                // other value adds no program-step work. In every case the record
                                // is deleted afterwards.
                                switch (directoryCode.Modified.Value.ToString())
                                {
                                    case "1":
                                        repo.DeleteProgramStep(directoryCode.UnitKey.Value.ToString(),
                                                               directoryCode.RID.ToString());
                                        break;
                                    case "2":
                                    case "0":
                                        sendProgramSteps.GenerateDirectoryCodeProgramSteps(directoryCode.RID.Value, Convert.ToInt16("3"));
                                        break;
                                }
                            }
                        }
                        repo.Delete(directoryCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown as tab errors; an unlink done before the failure
                // remains.
                LogHelper.AddLog(ex.Message);
                SetErrors(new[] { ex.Message });
            }
        }

        #endregion
        #endregion
        #region DeleteResidentCommand

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
        public RelayCommand DeleteResidentCommand
        {
            get { return _deleteResidentCommand; }
            set
            {
                if (_deleteResidentCommand == value) return;
                _deleteResidentCommand = value;
                RaisePropertyChanged("DeleteResidentCommand");
            }
        }

        /// <summary>
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        bool DeleteResidentCommand_CanExecute()
        {
            // Only saved residents, those with a TenantID, can be deleted.
            return CurrentResident != null && CurrentResident.HasTenantID;
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        void DeleteResidentCommand_Execute()
        {
            // Deletes every resident flagged IsSelectedInView, not only CurrentResident, one at a
            // time through ResidentProvider, then chooses a new current resident.
            var deleteConfirmationModal = new DeleteConfirmationModal();
            deleteConfirmationModal.DeleteConfirmationText = "Delete the selected residents from the database";
            deleteConfirmationModal.HeaderLabelText = "DELETE CONFIRMATION";
            DeleteConfirmationModalViewModel viewModel = (deleteConfirmationModal.DataContext as DeleteConfirmationModalViewModel);
            viewModel.Init(false);
            var showDialogMsg = new ShowDialogWindowOnMainWindowMessage(deleteConfirmationModal);
            Messenger.Default.Send(showDialogMsg);

            if (viewModel.Deleted == false) return;

            try
            {
                if (viewModel.DeleteIsChecked)
                {
                    // Determine the new current resident
                    TenantViewModel res = null;

                    // Users to Delete
                    List<TenantViewModel> viewModels = Residents.Where(r => r.IsSelectedInView).ToList();
                    foreach (TenantViewModel tenantViewModel in viewModels)
                    {
                        // Backup the Picture Path for the TenantID in case of error
                        string picturePath = tenantViewModel.PicturePath;
                        // PicturePath is emptied before the provider deletes the tenant and is
                        // restored below if the delete reports errors.
                        tenantViewModel.PicturePath = string.Empty;

                        var provider = new ResidentProvider
                        {
                            DatabasePath = CurrentFacility.DatabasePath,
                            UnitKey = tenantViewModel.UnitKey
                        };
                        var errors = provider.Delete(tenantViewModel).ToList();
                        if (!errors.Any())
                        {
                            int index = Residents.IndexOf(tenantViewModel);
                            Residents.Remove(tenantViewModel);

                            // Redetermine the selected resident
                            if (index < 2)
                            {
                                res = Residents.FirstOrDefault();
                            }
                            else
                            {
                                if (Residents.Count <= index)
                                {
                                    index--;
                                }
                                res = Residents[index];
                            }
                        }
                        else
                        {
                            // Restore the Picture Path for the TenantID in case of error
                            tenantViewModel.PicturePath = picturePath;
                            SetErrors(errors);
                        }
                    }
                    // Setting null skips the dirty prompt, and the getter then yields a blank
                    // tenant for the access system.
                    CurrentResident = res;
                }
            }
            catch (Exception ex)
            {
                LogHelper.AddLog(ex.Message);
                SetErrors(new[] { ex.Message });
            }
        }

        #endregion


        #region CancelCommand

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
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
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        bool CancelCommand_CanExecute()
        {
            return true;
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        void CancelCommand_Execute()
        {
            // Discards edits without prompting: bulk mode rebuilds the bulk editor with new
            // defaults, and single mode reloads residents from the database while keeping the
            // selection by RID.
            _ignoreResidentChanges = true;
            if (SingleOrMultiple == MultipleResidents)
            {
                SetUpBulkAdd();
            }
            else
            {
                UpdateResidents();
            }
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            _ignoreResidentChanges = false;
        }

        #endregion

        #region SendToSystemCommand

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
        public RelayCommand SendToSystemCommand
        {
            get { return _sendToSystemCommand; }
            set
            {
                if (_sendToSystemCommand == value) return;
                _sendToSystemCommand = value;
                RaisePropertyChanged("SendToSystemCommand");
            }
        }

        /// <summary>
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        bool SendToSystemCommand_CanExecute()
        {
            // Enabled only for a real access system, using the same placeholder-name check as
            // SystemsExist.
            AccessSystemViewModel currentAccessSystem = CurrentAccessSystem;
            if (currentAccessSystem != null)
                return currentAccessSystem.AccessSystemName != "[no access systems]";
            return false;
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        void SendToSystemCommand_Execute()
        {
            // Opens the shared send-data dialog; the false argument is passed through unchanged.
            SendDataViewModel.ShowSendDataModal(false);
        }

        #endregion

        #region SaveCommand

        /// <summary>
        /// Gets the RelayCommand object.
        /// </summary>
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

        /// <summary>
        /// The method that determines whether the command can execute in its current state.
        /// </summary>
        bool SaveCommand_CanExecute()
        {
            // Requires an editor to be assigned, which Activate ensures through SingleOrMultiple,
            // and requires the editor to report that it can save.
            return CurrentResident != null && EditorViewModel.CanSave;
        }

        public bool SystemsExist
        {
            get
            {
                // Same test as SendToSystemCommand_CanExecute; the EditorViewModel setter and
                // Activate raise it.
                return  CurrentAccessSystem != null && CurrentAccessSystem.AccessSystemName != "[no access systems]";
            }
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        void SaveCommand_Execute()
        {
            // The flag is reset at the end and before each early return below.
            _ignoreResidentChanges = true;
            // The display name is derived from the editor's fields before either save branch runs.
            EditorViewModel.SetDisplayName();
            if (_singleOrMultiple == SingleResident)
            {
                var editorViewModel = (EditorViewModel as MileNo.ViewModels.Controls.SingleResidentEditorControlViewModel);
                TenantViewModel tenant = editorViewModel.CurrentTenant;
                tenant.EnsureValidCharacters();

                // A tenant without a TenantID has never been saved; this decides both the Modified
                // handling and whether it is added to the list afterwards.
                bool isNewTenant = string.IsNullOrEmpty(tenant.TenantID);

                // Update DND Schedule here manually because it isn't bound
                if (tenant.UnitDirectoryCode.IsDNDChecked && editorViewModel.DoNotDisturbDuration.SelectedAccessDuration != null)
                {
                    editorViewModel.CurrentTenant.UnitDirectoryCode.DNDScheduleID = editorViewModel.DoNotDisturbDuration.SelectedAccessDuration.ScheduleId.ToNullableShort();
                }
                else
                {
                    // DND checked without a chosen duration is rejected before anything is saved;
                    // otherwise an unchecked DND clears the schedule id.
                    if (tenant.UnitDirectoryCode.IsDNDChecked)
                    {
                        SetErrors(new[] { "A Do Not Disturb duration is required" });
                        editorViewModel.SaveErrors = "A Do Not Disturb duration is required";
                        _ignoreResidentChanges = false;
                        return;
                    }
                    editorViewModel.CurrentTenant.UnitDirectoryCode.DNDScheduleID = null;
                }

                if (!isNewTenant)
                {
                    // A saved tenant with Modified "0" is marked "2" before saving; other values,
                    // such as "1", are kept.
                    if (tenant.Modified == "0")
                    {
                        tenant.Modified = "2";
                    }
                }

                var errors = editorViewModel.Save(CurrentFacility, editorViewModel.CurrentTenant).ToList();
                // The save succeeds only when the returned list is empty and the editor recorded
                // no ErrorMsg.
                if (!errors.Any() && string.IsNullOrEmpty(editorViewModel.ErrorMsg))
                {
                    // Check to see if this is a new Resident
                    if (isNewTenant)
                    {
                        Residents.Add(editorViewModel.CurrentTenant);
                    }

                    // The id is read after Save so that a new tenant's TenantID, now set, can be
                    // used to find it in the reloaded list.
                    var curId = editorViewModel.CurrentTenant.TenantID;

                    Errors = string.Empty;

                    // Reloads without restoring the selection, which sets CurrentResident to null;
                    // the next line then selects the saved tenant by TenantID. First throws if the
                    // reload does not contain it, and the catch-free path lets that propagate.
                    UpdateResidents(false);

                    CurrentResident = Residents.First(r => r.TenantID == curId);
                    ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
                    MessageBox.Show("Save completed successfully");
                }
                else
                {
                    SetErrors(errors);
                }
            }
            else
            {
                // In bulk mode the editor must be a MultipleResidentEditorControlViewModel; a
                // direct cast is used, so any other editor type throws InvalidCastException.
                var editorViewModel = (MileNo.ViewModels.Controls.MultipleResidentEditorControlViewModel)EditorViewModel;
                TenantViewModel tenant = editorViewModel.CurrentTenant;
                tenant.EnsureValidCharacters();

                // The bulk editor's Save adds the residents; on errors the editor keeps its input
                // and the flag is reset before returning.
                var errors = editorViewModel.Save(CurrentFacility).ToList();
                if (errors.Any())
                {
                    SetErrors(errors);
                    _ignoreResidentChanges = false;
                    return;
                }
                // After a bulk save the list is reloaded. Setting the mode to SingleResident then
                // replaces the editor again with a single editor and selects the first resident;
                // because _ignoreResidentChanges is still true, no prompt appears.
                UpdateResidents();
                EditorViewModel = new MileNo.ViewModels.Controls.MultipleResidentEditorControlViewModel();
                SingleOrMultiple = SingleResident;
            }
            _ignoreResidentChanges = false;
        }

        #endregion

        #region NewCommand

        /// <summary>
        /// Gets the Command object.
        /// </summary>
        public RelayCommand NewCommand
        {
            get { return _newCommand; }
            set
            {
                if (_newCommand == value) return;
                _newCommand = value;
                RaisePropertyChanged("NewCommand");
            }
        }

        /// <summary>
        /// The method that is called when the command is invoked.
        /// </summary>
        void NewCommand_Execute()
        {
            // Starts a blank resident, asking first whether to discard a dirty tab; the previous
            // resident is left unsaved if the user allows the switch.
            var tabViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            if (!_ignoreResidentChanges && tabViewModel.CurrentTabIsDirty)
            {
                bool result = tabViewModel.CancelSwitchingTabs();
                if (result)
                {
                    return;
                }
            }

            // Toggling IsFocused from false to true makes the property change even when it was
            // already true, so focus bindings react again.
            CurrentResident.IsFocused = false;
            CurrentResident.IsFocused = true;
            // The new tenant is not added to Residents; SaveCommand_Execute adds it after its
            // first successful save.
            CurrentResident = GetNewTenantViewModel();
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds an unsaved tenant for the selected access system with status "Inactive", Modified
        /// "1" and the default group, and can optionally use the placeholder name "No Name".
        /// </summary>
        private TenantViewModel GetNewTenantViewModel(bool defaultName = false)
        {
            var currentTenant = new TenantViewModel();
            // Property-changed forwarding is switched off while the defaults are filled and
            // switched back on before returning.
            currentTenant.DoNotSendViewModelPropertyChanged = true;
            // Set defaults
            currentTenant.UnitKey = CurrentFacility.SelectedAccessSystem.Unitkey;
            currentTenant.SelectedAccessStatus = "Inactive";
            // CurrentResident must be non-null here; its getter produces a blank tenant when a
            // real access system is selected.
            currentTenant.GroupID = CurrentResident.GetDefaultGroup().RID;
            currentTenant.Modified = "1";
            if (defaultName)
            {
                currentTenant.FirstName = "No Name";
                currentTenant.LastName = "No Name";
            }
            currentTenant.IsFocused = true;
            currentTenant.DoNotSendViewModelPropertyChanged = false;
            return currentTenant;
        }

        /// <summary>
        /// Switches the editor to bulk-add: it computes the next "No Name" number, builds a bulk
        /// editor, assigns a placeholder tenant and sets the bulk defaults.
        /// </summary>
        public void SetUpBulkAdd()
        {
            // Calculate starting index
            short idx = 0;
            // Residents named "No Name" followed by a number continue the sequence; the text after
            // "No Name" is parsed as a short, and anything unparsable counts as 0.
            IEnumerable<TenantViewModel> defaults = Residents.Where(x => x.FirstName.StartsWith("No Name"));
            if (defaults.FirstOrDefault() != null)
                idx = (short)(defaults.Select(x =>
                {
                    short tempIdx;
                    // For example, the names "No Name", "No Name3" and "No Name7" give 0, 3 and 7,
                    // so the start index becomes 8; with no such names it stays 0.
                    return (!short.TryParse(x.FirstName.Replace("No Name", ""), out tempIdx)) ? 0 : tempIdx;
                }).Max() + 1);

            EditorViewModel = new MileNo.ViewModels.Controls.MultipleResidentEditorControlViewModel
            {
                CurrentAccessSystem = CurrentAccessSystem,
                StartIndex = idx
            };
            // We need keep the number of residents entered
            bool tmpIgnoreResidentChanges = _ignoreResidentChanges;
            // The flag keeps the placeholder assignment from prompting about the dirty state of
            // the residents entered so far; the previous value is restored right after.
            _ignoreResidentChanges = true;
            CurrentResident = GetNewTenantViewModel(true);
            // The next statement gives the bulk editor the first group of the placeholder tenant,
            // which requires that tenant to have at least one group.
            _ignoreResidentChanges = tmpIgnoreResidentChanges;
            (EditorViewModel as MileNo.ViewModels.Controls.MultipleResidentEditorControlViewModel).SelectedTenantGroup = EditorViewModel.CurrentTenant.TenantGroups[0];
            // Both credential slots get the bulk-mode label instead of the single-resident label.
            EditorViewModel.Credential1.NumberText = MileNo.Properties.Resources.MultiResCredNumLabel;
            EditorViewModel.Credential2.NumberText = MileNo.Properties.Resources.MultiResCredNumLabel;
            (EditorViewModel as MileNo.ViewModels.Controls.MultipleResidentEditorControlViewModel).NumberOfResidents = "2";
            // The bulk count defaults to "2" just above; toggling IsFocused here re-triggers focus
            // for the new placeholder tenant.
            CurrentResident.IsFocused = false;
            CurrentResident.IsFocused = true;
            // The defaults set above are not user edits, so the dirty flag is cleared last.
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
        }

    }
}
