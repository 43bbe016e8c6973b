/*
 * Runs the facility-managers tab: it loads the installer's managers from the service when the tab
 * is activated, and adds or deletes managers through the same service using the session token.
 * After each successful change it updates ManagersList in place and broadcasts a
 * FacilityManagerListChangedMessage. It also clears the main window's dirty flag. Saving is
 * delegated by message: Save broadcasts a request and reports whatever result a recipient writes
 * back. Deletion first shows a confirmation dialog by message, then reads the dialog's view model
 * for the answer.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.ComponentModel;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using MileNo.ServiceModels;
using MileNo.Properties;
using GarveVik.Services.Interfaces;
using GarveVik.Models;
using MileNo.Views.Dialogs;
using MileNo.ViewModels.Dialogs;
using MileNo.Messages;

namespace MileNo.ViewModels.Tabs
{
    public class FacilityManagerViewModel:BaseTabViewModel
    {
        public FacilityManagerViewModel CurrentTabViewModel
        {
            get
            {
                return this;
            }
        }

        public FacilityManagerViewModel(IIxvadorService facilityService)
            : base(Resources.Tab_FacilityManager, facilityService,false,false)
        {
            IgnorePropertyChanged = true;
            DoNotSendViewModelPropertyChanged = true;

            // AddCommand is not assigned here.
            DeleteCommand = new RelayCommand<FacilityManager>(DeleteManager);
        }

        #region Properties

        private ObservableCollection<FacilityManager> _managersList;
        public ObservableCollection<FacilityManager> ManagersList
        {
            get { return _managersList; }
            set
            {
                if (_managersList == value)
                    return;
                _managersList = value;
                RaisePropertyChanged("ManagersList");
            }
        }

        private string _emailAddress;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal))
                    return;
                _emailAddress = value;
                RaisePropertyChanged("EmailAddress");
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (string.Equals(_password, value, StringComparison.Ordinal))
                    return;
                _password = value;
                RaisePropertyChanged("Password");
            }
        }
        
        private string _confirmPassword;
        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                if (string.Equals(_confirmPassword, value, StringComparison.Ordinal))
                    return;
                _confirmPassword = value;
                RaisePropertyChanged("ConfirmPassword");
            }
        }

        private RelayCommand<FacilityManager> _deleteCommand;
        public RelayCommand<FacilityManager> DeleteCommand
        {
            get { return _deleteCommand; }

            private set
            {
                if (_deleteCommand == value)
                    return;
                _deleteCommand = value;
                RaisePropertyChanged("DeleteCommand");
            }
        }

        private RelayCommand<FacilityManager> _addCommand;
        public RelayCommand<FacilityManager> AddCommand
        {
            get { return _addCommand; }

            private set
            {
                if (_addCommand == value)
                    return;
                _addCommand = value;
                RaisePropertyChanged("AddCommand");
            }
        }

        #endregion

        #region Override
        protected override void Deactivate()
        {
        }

        protected override void Activate()
        {
             // The list is reloaded from the service each time the tab becomes active.
             GetManagers();
        }

        public override bool Save()
        {
            var message = new RaiseSaveManagerClickedMessage();
            // Messenger sends synchronously, so by the time Send returns any recipient has already
            // written SaveSucceeded on this message object.
            Messenger.Default.Send<RaiseSaveManagerClickedMessage>(message);
            return message.SaveSucceeded;
        }

        public override void CancelSave()
        {
            
        }

        #endregion

        #region Methods

        private void GetManagers()
        {
            var managers = IxvadorService.GetInstallerManagers(SessionValues.Token);
            // Refilling the existing collection keeps bindings on the same instance; a new
            // collection is created only the first time.
            if (ManagersList != null)
            {
                ManagersList.Clear();
                foreach (var manager in managers)
                {
                    ManagersList.Add(manager);
                }
            }
            else
            {
                ManagersList = new ObservableCollection<FacilityManager>(managers);
            }
        }
        public bool AddExecute()
        {
            var newManager = new FacilityManager
            {
                EmailAddress = EmailAddress,
                Password = Password,
                ConfirmPassword = ConfirmPassword
            };

            // The service call uses the form's current email and both password fields exactly as
            // entered.
            var result = IxvadorService.AddNewManager(newManager, SessionValues.Token);
            if (result.Success)
            {
                var managersList = IxvadorService.GetInstallerManagers(SessionValues.Token);
                // The list is fetched again and the new manager is found by exact, case-sensitive
                // email equality, so the added item is the service's copy rather than newManager.
                var selectedManager = managersList.FirstOrDefault(m => m.EmailAddress == newManager.EmailAddress) ;
                if(selectedManager == null){
                    MessageBox.Show("An error occurred adding the User to the service.  Please sign out and try again.");
                    // This returns the service's success value (true), even though nothing was
                    // added to the list.
                    return result.Success;
                }
                ManagersList.Add(selectedManager);
                var message = new FacilityManagerListChangedMessage(selectedManager,
                    ListChangedType.ItemAdded);
                Messenger.Default.Send(message);
                // Clearing the dirty flag after a successful add means leaving the tab does not
                // prompt to save.
                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            }
            else
            {
                string errorsString = string.Join(Environment.NewLine, result.Result.ErrorList.ToArray());
                // Every period becomes a line break, so "Password too short.Email taken." shows as
                // two lines.
                MessageBox.Show(errorsString.Replace(".", Environment.NewLine));
            }
            return result.Success;
        }
        
        public void DeleteManager(FacilityManager manager)
        {
            var confirmation = new DeleteConfirmationModal();
            confirmation.DeleteConfirmationText = "Delete the manager from the cloud";
            confirmation.HeaderLabelText = "DELETE CONFIRMATION"; 
            // The dialog's view model is reached through its DataContext and initialized before
            // the dialog is shown.
            var modelView = confirmation.DataContext as DeleteConfirmationModalViewModel;
            modelView.Init(false); 
            var message = new ShowDialogWindowOnMainWindowMessage(confirmation);
            Messenger.Default.Send<ShowDialogWindowOnMainWindowMessage>(message);
            // Deleted is read right after Send returns, so it holds whatever the dialog handling
            // left on the view model.
            if (modelView.Deleted)
            {
                try
                {
                    // Nothing is deleted unless the user both confirmed and ticked the delete
                    // option.
                    if (modelView.DeleteIsChecked)
                    {
                        // The service delete comes first, so if it throws, the local list and the
                        // other listeners stay unchanged.
                        IxvadorService.DeleteManager(manager, SessionValues.Token);
                        ManagersList.Remove(manager);
                        // The collection already reports its own removals; this also renotifies
                        // the property itself.
                        RaisePropertyChanged("ManagersList");
                        var listMessage = new FacilityManagerListChangedMessage(manager,
                            ListChangedType.ItemDeleted);
                        Messenger.Default.Send(listMessage);
                        ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
                    }
                }
                catch (Exception e)
                {
                    // Failures are logged and shown to the user, not rethrown.
                    RalviTo.Utilities.LogHelper.AddLog(e.Message);
                    MessageBox.Show(e.Message);
                }
            }
        }


        #endregion
    }
}
