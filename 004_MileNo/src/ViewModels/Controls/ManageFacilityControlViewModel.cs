/*
 * View model for a facility editing tab: it holds the facility being edited, the list of facility
 * managers with per-facility check flags, and add, cancel, save and delete commands. The
 * constructor wires the commands, subscribes to selection-change and tab-deactivate messages,
 * reads the system mode from application properties, loads managers (an empty list when offline)
 * and adopts the main window's selected facility. Assigning SelectedFacilityFvm re-syncs the
 * manager check flags and clears the main window's dirty flag. Save and delete go through
 * IxvadorService and then update the shared facility collection and the main window's selection.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Linq;
using GarveVik.Services.Interfaces;
using MileNo.Enums;
using MileNo.Messages;
using MileNo.ViewModels.Tabs;
using System.Windows;
using MileNo.Views.Dialogs;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Models;
using System.IO;
using CommonServiceLocator;
using GarveVik.Enums;
using RalviTo.Utilities;
using MileNo.Helpers;
using Omu.ValueInjecter;
using MileNo.ViewModels.Dialogs;
using System.Collections.ObjectModel;
using MileNo.Properties;
using System.Windows.Forms; 


namespace MileNo.ViewModels.Controls
{
    public class ManageFacilityControlViewModel : BaseViewModel
    {
        #region MemberVariables and Properties

        private SystemMode _systemMode;
        private MainWindowViewModel _parentViewModel;
        private FacilityViewModel _selectedFacility;
        private FacilityViewModel _displayFacility;
        /// <summary>
        /// When true, the next save inserts a new facility rather than updating an existing one;
        /// set by AddFacility_Execute and cleared by cancel or a successful insert.
        /// </summary>
        private bool _addNew = false;
        private bool _isEnabled;
        private List<FacilityManager> _facilityMangers;
        /// <summary>
        /// True only while DeleteCommand_Execute runs, from before the confirmation dialog until
        /// the end of the method.
        /// </summary>
        private bool _deleting = false;

        public ManageFacilityControlViewModel(IIxvadorService facilityService)
            : base(facilityService)
        {
            this.DeleteCommand = new RelayCommand(DeleteCommand_Execute, DeleteCommand_CanExecute);
            this.SaveCommand = new RelayCommand(SaveCommand_Execute, SaveCommand_CanExecute);
            this.AddFacility = new RelayCommand(AddFacility_Execute, AddFacility_CanExecute);
            this.CancelCommand = new RelayCommand(CancelCommand_Execute, CancelCommand_CanExecute);
            // These registrations stay live until a FacilityTabDeactivate message arrives, when
            // FacilityTabUnload removes both.
            Messenger.Default.Register<SelectedFacilityChanged>(this, MainwindowChanged);
            Messenger.Default.Register<FacilityTabDeactivate>(this, FacilityTabUnload);
            // Unboxes the mode stored under "SYSTEMMODE", so that application property must
            // already hold a SystemMode value when this view model is built.
            SystemMode = (SystemMode)(App.Current.Properties["SYSTEMMODE"]);
            if (SystemMode == SystemMode.Offline)
            {
                FacilityManagers = new List<FacilityManager>();
            }
            else
            {
                // Online, the manager list comes from the service using the base class Token;
                // offline no managers can be chosen.
                FacilityManagers = IxvadorService.GetInstallerManagers(Token).ToList();
            }
            // Runs last so the setter can mark managers against a list that is already loaded.
            SelectedFacilityFvm = ParentVM.SelectedFacility;
        }

        private void Help_Execute(string helpTextKey)
        {
            var window = new HelpWindow();
            var viewModel = new HelpWindowViewModel();
            window.DataContext = viewModel;
            // Help text is looked up by prefixing the key, so key "Name" reads resource "HT_Name".
            viewModel.Message = Resources.ResourceManager.GetString("HT_" + helpTextKey);
            // The dialog is handed to the main window through the messenger rather than shown
            // here.
            var msg = new ShowDialogWindowOnMainWindowMessage(window);
            Messenger.Default.Send(msg);
        }

        public bool AddingNew
        {
            get
            {
                return _addNew;
            }
            set
            {
                if (_addNew == value)
                    return;
                _addNew = value;
                RaisePropertyChanged(() => AddingNew);
            }
        }

        public bool Deleting
        {
            get
            {
                return _deleting;
            }
        }

        public string ErrorMsg
        {
            get
            {
                return SelectedFacilityFvm.ErrorMsg;
            }
        }

        private SystemMode SystemMode
        {
            get
            {
                return _systemMode;
            }
            set
            {
                if (_systemMode == value)
                    return;
                _systemMode = value;
                // IsOfflineMode and the two installer combinations are computed from SystemMode,
                // so each change raises them too.
                RaisePropertyChanged("SystemMode");
                RaisePropertyChanged("IsOfflineMode");
                RaisePropertyChanged("NotOfflineAndUserIsInstaller");
                RaisePropertyChanged("OfflineAndUserIsInstaller");
            }
        }

        public bool IsOfflineMode { get { return SystemMode == SystemMode.Offline; } }


        public bool UserIsInstaller
        {
            get
            {
                // Reads roles from the shared session on every get; the value is not cached.
                var session = ServiceLocator.Current.GetInstance<SessionValues>();
                return session.Roles.Any(r => r == Enums.Roles.Installer);
            }
        }

        public bool OfflineAndUserIsInstaller
        {
            get { return IsOfflineMode && UserIsInstaller; }
        }

        public bool NotOfflineAndUserIsInstaller
        {
            get { return (!IsOfflineMode && UserIsInstaller); }
        }

        private void FacilityTabUnload(FacilityTabDeactivate obj)
        {
            // After this, selection changes in the main window no longer reach this instance.
            Messenger.Default.Unregister<SelectedFacilityChanged>(this, MainwindowChanged);
            Messenger.Default.Unregister<FacilityTabDeactivate>(this, FacilityTabUnload);
        }

        private void MainwindowChanged(SelectedFacilityChanged message)
        {

            SelectedFacilityFvm = ParentVM.SelectedFacility;
        }

        /// <summary>
        /// Forces bindings to re-read the manager list and selected facility after a manager is
        /// added elsewhere.
        /// </summary>
        public void FacilityManagerAdded()
        {
            RaisePropertyChanged("FacilityManagers");
            RaisePropertyChanged("SelectedFacilityFvm");
        }

        public List<FacilityManager> FacilityManagers
        {
            get
            {
                return _facilityMangers;
            }
            set
            {
                if (_facilityMangers == value)
                    return;
                _facilityMangers = value;
                RaisePropertyChanged(() => FacilityManagers);
            }
        }

        public MainWindowViewModel ParentVM
        {
            // Resolved from the service locator on first use and cached for later calls.
            get { return _parentViewModel ?? (_parentViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>()); }
        }

        public FacilityViewModel SelectedFacilityFvm
        {
            get
            {

                // Bindings never see null: an empty facility with address and phone objects is
                // created once and kept.
                if (_selectedFacility == null)
                {
                    _selectedFacility = new FacilityViewModel(new List<AccessSystemViewModel>()) { Address = new FacilityAddressViewModel(), Phone = new FacilityPhoneViewModel() };
                }
                return _selectedFacility;
            }
            set
            {
                if (_selectedFacility != value)
                {
                    _selectedFacility = value;
                    RaisePropertyChanged("SelectedFacilityFvm");
                    RaisePropertyChanged("SelectedFacilityFvm.Phone.PhoneNumber");
                    RaisePropertyChanged("SelectedFacilityFvm.Address");
                    // The "[no properties]" entry is a placeholder facility, so editing is
                    // disabled while it is selected.
                    IsEnabled = SelectedFacilityFvm.FacilityName != "[no properties]";
                    if (SelectedFacilityFvm.ManagersList != null)
                    {
                        // A manager is checked when its ManagerId appears in the facility's
                        // ManagersList.
                        foreach (FacilityManager facilityManager in FacilityManagers)
                        {
                            facilityManager.IsChecked =
                                SelectedFacilityFvm.ManagersList.Any(
                                    m => m.ManagerId == facilityManager.ManagerId);
                        }
                        // Checked managers move to the top, then all are ordered by email; e.g. A
                        // (unchecked, a@x) and B (checked, z@x) become B, A.
                        FacilityManagers =
                            FacilityManagers.OrderByDescending(fm => fm.IsChecked)
                            .ThenBy(f => f.EmailAddress).ToList();
                    }
                    else
                    {
                        foreach (FacilityManager facilityManager in FacilityManagers)
                        {
                            facilityManager.IsChecked = false;
                        }
                    }
                    RaisePropertyChanged("FacilityManagers");
                    // Switching facility discards any pending-change state for the tab.
                    ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
                }
                // These two notifications are raised even when the assigned value is unchanged.
                RaisePropertyChanged(() => ErrorMsg);
                RaisePropertyChanged(() => SelectedFacilityFvm);
            }
        }

        public FacilityViewModel DisplayFacilityFvm
        {
            get
            {
                if (_displayFacility == null)
                {
                    _displayFacility = new FacilityViewModel();
                    // Copies matching properties from the selected facility on first access only;
                    // later changes to the selection do not refresh this copy unless a new value
                    // is set.
                    _displayFacility.InjectFrom(_selectedFacility);
                }
                return _displayFacility;
            }
            set
            {
                if (_displayFacility == value)
                    return;
                _displayFacility = value;
                RaisePropertyChanged(() => DisplayFacilityFvm);
                RaisePropertyChanged("DisplayFacilityFVM");
            }
        }

        #endregion MemberVariables and Properties

        #region Commands
        private RelayCommand _addFacility;

        public RelayCommand AddFacility
        {
            get
            {
                return _addFacility;
            }

            set
            {
                if (_addFacility == value)
                {
                    return;
                }

                _addFacility = value;
                RaisePropertyChanged(() => AddFacility);
            }
        }

        private void AddFacility_Execute()
        {
            // The field is set directly, so no AddingNew change notification is raised here.
            _addNew = true;
            // Replaces the selection with a blank facility, which also unchecks every manager.
            SelectedFacilityFvm = new FacilityViewModel();
        }

        private bool AddFacility_CanExecute()
        {
            return true;
        }

        private RelayCommand _cancel;

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancel;
            }

            set
            {
                if (_cancel == value)
                    return;

                _cancel = value;
                RaisePropertyChanged(() => CancelCommand);
            }
        }

        private void CancelCommand_Execute()
        {
            // Cancelling always leaves add-new mode.
            _addNew = false;
            // FacilityId is a string; null or the empty-Guid string marks a facility that was
            // never saved.
            if (SelectedFacilityFvm.FacilityId != null && SelectedFacilityFvm.FacilityId != Guid.Empty.ToString())
            {
                // Reloads the stored copy, dropping unsaved edits; First throws if the service no
                // longer returns a facility with that id, and the catch is absent here.
                SelectedFacilityFvm = IxvadorService.GetFacilities().First(f => f.FacilityId == SelectedFacilityFvm.FacilityId).ToViewModel();
            }
            else
            {
                // An unsaved new facility has nothing to reload, so the main window's selection is
                // restored.
                SelectedFacilityFvm = ParentVM.SelectedFacility;
            }
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
        }

        private bool CancelCommand_CanExecute()
        {
            return true;
        }

        private RelayCommand _saveFacility;

        public RelayCommand SaveCommand
        {
            get
            {
                return _saveFacility;
            }

            set
            {
                if (_saveFacility == value)
                    return;

                _saveFacility = value;
                RaisePropertyChanged(() => SaveCommand);
            }
        }

        private void SaveCommand_Execute()
        {
            // The overlay is shown first; every exit path below sends a matching Hide.
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Show));//for saving to local db.
            // Validation failure stops the save before any manager or service changes.
            if (!SelectedFacilityFvm.IsValid())
            {
                SelectedFacilityFvm.SaveErrors = Properties.Resources.GenericSaveError;
                Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide));
                RaisePropertyChanged("DisplayFacilityFvm");
                return;
            }

            // Assumes ManagersList is non-null; it is rebuilt from clones of the checked managers
            // so the facility does not share manager objects with this view model's list.
            SelectedFacilityFvm.ManagersList.Clear();

            foreach (FacilityManager facManager in FacilityManagers.Where(m => m.IsChecked))
            {
                SelectedFacilityFvm.ManagersList.Add(facManager.Clone() as FacilityManager);
            }

            var facility = SelectedFacilityFvm.ToFacility();


            try
            {
                if (_addNew)
                {
                    // For a new facility the name is checked against all existing facilities.
                    if (IxvadorService.FacilityNameInUse(facility.FacilityName, Token, IsOfflineMode))
                    {
                        SelectedFacilityFvm.SaveErrors = "Property Name must be unique.";
                        Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide)); //end overlay if we fail.
                        RaisePropertyChanged("DisplayFacilityFvm");
                        return;
                    }
                    var newFacility = IxvadorService.AddNewFacility(facility, Token, DatabaseHelper.TemplateDatabasePath(), IsOfflineMode);
                    var newViewModel = newFacility.ToViewModel();
                    // The shared facility collection is the one the main window's dropdown draws
                    // from.
                    var facilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
                    facilities.Add(newViewModel);
                    SelectedFacilityFvm = newViewModel;
                    // When the first real facility is added, the placeholder entry is dropped and
                    // the main window is pointed at the new facility.
                    var noProperties = facilities.FirstOrDefault(f => f.FacilityName == "[no properties]");
                    if (noProperties != null)
                    {
                        var parentVm = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                        parentVm.SetFacility(newViewModel);
                        facilities.Remove(noProperties);
                    }
                    _addNew = false;
                }
                else
                {
                    // For an update the facility's Guid is passed along with the name.
                    if (IxvadorService.FacilityNameInUse(facility.FacilityName, facility.FacilityGuid, Token, IsOfflineMode))
                    {
                        SelectedFacilityFvm.SaveErrors = "Property Name must be unique.";
                        Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide)); //end overlay if we fail.
                        RaisePropertyChanged("DisplayFacilityFvm");
                        return;
                    }
                    IxvadorService.UpdateFacility(facility, Token, IsOfflineMode);
                }
            }
            catch (Exception ex)
            {
                // Any service failure is logged and shown as the save error, and the method
                // returns without clearing the dirty flag.
                LogHelper.AddLog(ex.Message);
                SelectedFacilityFvm.SaveErrors = ex.Message;
                Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide)); //end overlay if we fail.
                RaisePropertyChanged("DisplayFacilityFvm");
                return;
            }
            SelectedFacilityFvm.InjectFrom(SelectedFacilityFvm);
            // Runs only after a successful insert or update.
            ParentVM.SetFacility(SelectedFacilityFvm);
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide)); //end the overlay if we passed.
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            // A blocking WinForms message box confirms the save.
            System.Windows.Forms.MessageBox.Show(MileNo.Properties.Resources.Facility_Save_Complete);
        }

        public bool IsEnabledAndIsInstaller
        {
            get
            {
                // Combines the placeholder check from SelectedFacilityFvm with the installer role.
                return IsEnabled && UserIsInstaller;
            }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value) return;
                _isEnabled = value;
                // IsEnabledAndIsInstaller depends on this value, so it is raised as well.
                RaisePropertyChanged(() => IsEnabledAndIsInstaller);
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        private bool SaveCommand_CanExecute()
        {
            // Called whenever the command is requeried, which keeps the bound error text
            // refreshed.
            RaisePropertyChanged(() => ErrorMsg);
            // Save availability is decided entirely by the facility view model.
            return SelectedFacilityFvm.CanSave;
        }


        private RelayCommand _deleteCommand;

        public RelayCommand DeleteCommand
        {
            get
            {
                return _deleteCommand;
            }

            set
            {
                if (_deleteCommand == value)
                    return;

                _deleteCommand = value;
                RaisePropertyChanged(() => DeleteCommand);
            }
        }

        private void DeleteCommand_Execute()
        {
            _deleting = true;

            var dlg = new DeleteConfirmationModal();
            dlg.DeleteConfirmationText = "delete local property";
            dlg.Delete2ConfirmationText = "delete property from cloud";
            dlg.HeaderLabelText = "DELETE CONFIRMATION";
            var dlgViewModel = dlg.DataContext as DeleteConfirmationModalViewModel;
            // Only an online installer gets the extra cloud-delete option in the dialog.
            var installer = NotOfflineAndUserIsInstaller;
            dlgViewModel.Init(installer);
            var msg = new ShowDialogWindowOnMainWindowMessage(dlg);
            Messenger.Default.Send(msg);
            // The result is read as soon as Send returns, so it only reflects the user's choice if
            // the dialog has closed by then.
            if (dlgViewModel.Deleted)
            {
                try
                {
                    // Nothing is deleted unless the local-delete box was checked; the cloud-delete
                    // box is passed to the service as a flag.
                    if (dlgViewModel.DeleteIsChecked)
                    {
                        var facilityFvm = SelectedFacilityFvm;
                        var parentViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                        IxvadorService.DeleteFacility(dlgViewModel.Delete2IsChecked, facilityFvm.ToFacility(), Token);
                        // delete db file
                        File.Delete(facilityFvm.DatabasePath);
                        parentViewModel.CurrentTabIsDirty = false;
                        parentViewModel.NeedToSendDataToSystem = false;
                        var facilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
                        // The same instance is removed from the shared collection so the dropdown
                        // drops it.
                        facilities.Remove(facilityFvm);
                        // Refills the dropdown if it became empty; the first remaining facility is
                        // then selected, which may be null.
                        ParentVM.EnsureFacilityDropdownHasValue();
                        ParentVM.SetFacility(ParentVM.Facilities.FirstOrDefault());
                        // Refreshes the cloud import list so it reflects the deletion; First
                        // throws if no FacilitiesViewModel tab exists.
                        ParentVM.Tabs.OfType<FacilitiesViewModel>().First().ImportCloudViewModel.RefreshCloudFacilities();
                        if (ParentVM.SelectedFacility != null && ParentVM.SelectedFacility.FacilityName == "[no properties]")
                        {
                            // With only the placeholder left, the tab switches straight into
                            // add-new mode.
                            AddFacility.Execute(null);
                        }
                        else
                        {
                            SelectedFacilityFvm = ParentVM.SelectedFacility;
                        }
                        System.Windows.Forms.MessageBox.Show(MileNo.Properties.Resources.FacilityDelete);
                        parentViewModel.CurrentTabIsDirty = false;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and shown on the selected facility; the _deleting reset
                    // below still runs.
                    LogHelper.AddLog(ex.Message);
                    SelectedFacilityFvm.SaveErrors = ex.Message;
                }

            }
            _deleting = false;
        }

        private bool DeleteCommand_CanExecute()
        {
            // Only facilities that have a saved id can be deleted.
            return (SelectedFacilityFvm.FacilityId != null) && (SelectedFacilityFvm.FacilityId != Guid.Empty.ToString());
        }
        #endregion Commands
    }
}
