/*
 * Runs the facilities tab, which coordinates three child view models: cloud import, file import
 * and facility management. Activate fetches the shared facility collection from the service
 * locator, subscribes once to manager-list messages, and then either starts adding a facility or
 * selects the main window's current facility. Save and CancelSave pass the request to the child
 * commands, and Save then gathers their error state into one pass/fail result. Each manager added
 * or deleted is mirrored into the manager lists of all three children, matched by email address.
 */
namespace MileNo.ViewModels.Tabs
{
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;

    using CommonServiceLocator;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;

    using GarveVik.Enums;
    using GarveVik.Models;
    using GarveVik.Services.Interfaces;
    using MileNo.Enums;
    using MileNo.Messages;
    using MileNo.ViewModels.Controls;

    public class FacilitiesViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Set once the manager-list handler is registered, so that activating the tab again does
        /// not register another handler with the default messenger.
        /// </summary>
        private bool _listeningToFacilityManagerChanged;

        public FacilitiesViewModel(IIxvadorService facilityService) : base(Properties.Resources.Tab_Facilities, facilityService, true, false)
        {
            SendToUnitCommand = new RelayCommand(SendToUnitCommand_Execute, SendToUnitCommand_CanExecute);

            // The three children are created here, so the lazy fallbacks in their getters only run
            // if one of these fields is later null.
            _implorCloudViewModel = new ImportCloudViewModel(facilityService);
            _importFileViewModel = new ImportFileViewModel(facilityService);
            _manageFacilityControlViewModel = new ManageFacilityControlViewModel(facilityService);
        }

        /// <summary>
        /// Returns the instance itself, so a binding can reach this view model through a property
        /// path.
        /// </summary>
        public FacilitiesViewModel CurrentTabViewModel
        {
            get { return this; }
        }

        protected override void Deactivate()
        {
            // Broadcasts on the default messenger and does not wait for any receiver to handle it.
            Messenger.Default.Send(new FacilityTabDeactivate());
        }

        private void EnsureListeningForFacilityManagerListChanged()
        {
            if (!_listeningToFacilityManagerChanged)
            {
                Messenger.Default.Register<FacilityManagerListChangedMessage>(this, FacilityManagerListChanged);
                _listeningToFacilityManagerChanged = true;
            }
        }

        #region Tab Activation/Deactivation

        protected override void Activate()
        {
            Facilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
            EnsureListeningForFacilityManagerListChanged();

            // The add flow starts only for installers, and only when the list is empty or holds
            // the "[no properties]" placeholder, and no add or delete is already running. For
            // example, an empty list with a non-installer user falls through to the else branch.
            if ((!Facilities.Any() || Facilities.Any(f => f.FacilityName == "[no properties]")) && !ManageFacilityControlViewModel.AddingNew && !ManageFacilityControlViewModel.Deleting && CurrentUserIsInstaller)
            {
                ManageFacilityControlViewModel.AddFacility.Execute(null);
            }
            else
            {
                // During an add or delete the current selection is left alone, so the edit in
                // progress is not replaced by the main window's selection.
                if (!ManageFacilityControlViewModel.AddingNew && !ManageFacilityControlViewModel.Deleting)
                    ManageFacilityControlViewModel.SelectedFacilityFvm = ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedFacility;
            }
        }

        public override bool Save()
        {
            // The save runs first, and only then is the child's ErrorMsg read, so the result
            // reflects this save.
            ManageFacilityControlViewModel.SaveCommand.Execute(null);
            var manageFacErrorMsg = ManageFacilityControlViewModel.ErrorMsg;
            if (!String.IsNullOrEmpty(manageFacErrorMsg))
            {
                // Stripping line breaks can change the outcome. An ErrorMsg of just "\r\n" becomes
                // empty and counts as success.
                manageFacErrorMsg = manageFacErrorMsg.Replace("\r\n", String.Empty);
            }

            var mfFacErrorMsg = String.Empty;
            var mfHasError = false;
            if (ImportFileViewModel.Facility != null)
            {
                // The facility's two error texts are joined, so the check below fails if either
                // one is non-empty.
                mfFacErrorMsg = ImportFileViewModel.Facility.Error + ImportFileViewModel.Facility.ErrorMsg;
                mfHasError = ImportFileViewModel.Facility.HasError;
            }

            // Returns true only when all four checks pass: no manage error, no import-file error,
            // no facility error text, and HasError false.
            return String.IsNullOrEmpty(manageFacErrorMsg) && String.IsNullOrEmpty(ImportFileViewModel.ErrorMsg) && String.IsNullOrEmpty(mfFacErrorMsg) && !mfHasError;
        }

        public override void CancelSave()
        {
            ManageFacilityControlViewModel.CancelCommand.Execute(null);
            ImportFileViewModel.CancelCommand.Execute(null);
        }

        #endregion

        #region FacilityManagerListChangedMessage Processing

        /// <summary>
        /// Adds the manager only if no entry already has the same EmailAddress, which keeps
        /// duplicates out. A null collection is ignored.
        /// </summary>
        private void EnsureFacilityManagerPresent(ICollection<FacilityManager> managers, FacilityManager manager)
        {
            if (managers != null && managers.All(f => f.EmailAddress != manager.EmailAddress))
                managers.Add(manager);
        }

        private void EnsureFacilityManagerNotPresent(ICollection<FacilityManager> managers, FacilityManager manager)
        {
            // The empty check skips the search. Only the first entry with a matching EmailAddress
            // is removed.
            if (managers != null && managers.Count > 0)
            {
                var tmp = managers.FirstOrDefault(f => f.EmailAddress == manager.EmailAddress);
                if (tmp != null)
                    managers.Remove(tmp);
            }
        }

        private void FacilityManagerListChanged(FacilityManagerListChangedMessage msg)
        {
            // Only ItemAdded and ItemDeleted are handled. Any other ListChangedType is ignored.
            if (msg.ListChangeType == ListChangedType.ItemAdded)
            {
                EnsureFacilityManagerPresent(ManageFacilityControlViewModel.FacilityManagers, msg.Manager);
                // Called after the manager is placed in this child's list, so that the list
                // already holds the new entry when the child reacts.
                ManageFacilityControlViewModel.FacilityManagerAdded();
                EnsureFacilityManagerPresent(ImportCloudViewModel.FacilityManagers, msg.Manager);
                EnsureFacilityManagerPresent(ImportFileViewModel.FacilityManagers, msg.Manager);
            }
            else if (msg.ListChangeType == ListChangedType.ItemDeleted)
            {
                EnsureFacilityManagerNotPresent(ManageFacilityControlViewModel.FacilityManagers, msg.Manager);
                EnsureFacilityManagerNotPresent(ImportCloudViewModel.FacilityManagers, msg.Manager);
                EnsureFacilityManagerNotPresent(ImportFileViewModel.FacilityManagers, msg.Manager);
                // Runs after the removals, so the cloud import repopulates from a list that no
                // longer holds the deleted manager.
                ImportCloudViewModel.PopulateManagerEmail();
            }
        }

        #endregion

        #region Send Settings To Device

        private RelayCommand _sendToUnitCommand;

        public RelayCommand SendToUnitCommand
        {
            get { return _sendToUnitCommand; }
            set
            {
                if (_sendToUnitCommand == value)
                    return;

                _sendToUnitCommand = value;
                RaisePropertyChanged("SendToUnitCommand");
            }
        }

        /// <summary>
        /// Shuts down the application.
        /// </summary>
        private void SendToUnitCommand_Execute()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Returns true always.
        /// </summary>
        /// <returns>flag used to determine if the command is enabled or disabled</returns>
        private bool SendToUnitCommand_CanExecute()
        {
            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads SYSTEMMODE from application properties on each get. It must be set and hold a
        /// SystemMode, or the cast throws. Hidden only in Offline mode.
        /// </summary>
        public bool ShowCloudImport
        {
            get
            {
                var mode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];
                return mode != SystemMode.Offline;
            }
        }

        private ImportCloudViewModel _implorCloudViewModel;

        public ImportCloudViewModel ImportCloudViewModel
        {
            get
            {
                if (_implorCloudViewModel == null)
                    _implorCloudViewModel = new ImportCloudViewModel(IxvadorService);

                return _implorCloudViewModel;
            }
        }

        private ImportFileViewModel _importFileViewModel;

        public ImportFileViewModel ImportFileViewModel
        {
            get
            {
                if (_importFileViewModel == null)
                    _importFileViewModel = new ImportFileViewModel(IxvadorService);

                return _importFileViewModel;
            }
        }

        private ManageFacilityControlViewModel _manageFacilityControlViewModel;

        public ManageFacilityControlViewModel ManageFacilityControlViewModel
        {
            get
            {
                if (_manageFacilityControlViewModel == null)
                    _manageFacilityControlViewModel = new ManageFacilityControlViewModel(IxvadorService);

                return _manageFacilityControlViewModel;
            }
        }

        private ObservableCollection<FacilityViewModel> _facilities;        
        
        public ObservableCollection<FacilityViewModel> Facilities
        {
            get { return _facilities; }
            set
            {
                if (_facilities == value)
                    return;

                // Also raises a change for ManageFacilityControlViewModel, so bindings that go
                // through it are re-read when the collection is swapped.
                _facilities = value; RaisePropertyChanged("Facilities");
                RaisePropertyChanged("ManageFacilityControlViewModel");
            }
        }

        public bool CurrentUserIsInstaller
        {
            get
            {
                // check if the current user is an installer
                var sessVal = ServiceLocator.Current.GetInstance<SessionValues>();
                // Resolves SessionValues on every read, so the result follows the session's
                // current roles.
                return sessVal.Roles.Any(r => r == Roles.Installer);
            }
        }
        #endregion
    }
}
