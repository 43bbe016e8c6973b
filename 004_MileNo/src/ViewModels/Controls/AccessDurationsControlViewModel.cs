/*
 * Holds the list of access durations a control shows, the selected duration, and a command that
 * adds a new duration through a modal dialog. LoadDurations refills the same collection and clears
 * the selection. The add command sends the dialog to the main window by message, then appends and
 * selects the dialog's duration only if its view model reports Saved. Afterwards it puts the main
 * window's CurrentTabIsDirty flag back to the value it had before the dialog opened.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using MileNo.Messages;
using MileNo.ViewModels.Dialogs;
using MileNo.Views.Dialogs;
using BrimeMex.Models;

namespace MileNo.ViewModels.Controls
{
    public class AccessDurationsControlViewModel : ViewModelBaseOverride
    {
        #region Fields

        private bool _isEnabled;
        private ObservableCollection<AccessDurationViewModel> _accessDurations;
        private AccessDurationViewModel _selectedAccessDuration;

        #endregion

        #region CTOR

        public AccessDurationsControlViewModel()
        {
            // Controls start editable until a caller sets this to false.
            this.IsEnabled = true;

            // The can-execute check always returns true, so the add command does not look at
            // IsEnabled.
            AddNewDurationCommand = new RelayCommand(AddNewDurationCommand_Execute, AddNewDurationCommand_CanExecute);

            // Created once here; LoadDurations clears and refills this instance rather than
            // replacing it, so bindings keep the same collection.
            AccessDurations = new ObservableCollection<AccessDurationViewModel>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Determines whether or not controls can be edited
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value) return;

                _isEnabled = value;

                RaisePropertyChanged("IsEnabled", false);
            }
        }

        public void LoadDurations(IEnumerable<AccessDurationViewModel> durations)
        {
            // Clearing first means loading twice does not duplicate items; an empty sequence
            // leaves the list empty, and durations must not be null.
            AccessDurations.Clear();

            foreach (var duration in durations)
            {
                AccessDurations.Add(duration);
            }

            // Drops any selection left over from the previous contents.
            SelectedAccessDuration = null;
        }

        #endregion

        #region Commands

        private RelayCommand _addNewDurationCommand;
        public RelayCommand AddNewDurationCommand
        {
            get { return _addNewDurationCommand; }
            set
            {
                if (_addNewDurationCommand == value) return;

                _addNewDurationCommand = value;
                base.RaisePropertyChanged("AddNewDurationCommand");
            }
        }
        public ObservableCollection<AccessDurationViewModel> AccessDurations
        {
            get
            {
                return _accessDurations;
            }
            set
            {
                if (_accessDurations == value) return;

                _accessDurations = value;

                RaisePropertyChanged("AccessDurations", false);
            }
        }

        public AccessDurationViewModel SelectedAccessDuration
        {
            get
            {
                return _selectedAccessDuration;
            }
            set
            {
                // Assigning the same reference returns early, so no change notification is raised.
                if (_selectedAccessDuration == value) return;

                if (value != null)
                {
                    _selectedAccessDuration = value;
                }
                else
                {
                    _selectedAccessDuration = value;
                }

                this.RaisePropertyChanged("SelectedAccessDuration");
            }
        }

        /// <summary>
        /// Creeate a new access Durationin a modal dialog
        /// </summary>
        private void AddNewDurationCommand_Execute()
        {
            // Item is inserted instantly, so don't notify the UI of the DIRTY indicator.
            var oldDirtyValue = ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty;

            // Bring up the new Access Duration dialog...
            var dialog = new AccessDurationModal();

            // set the VM
            var vm = new AccessDurationModalViewModel();
            dialog.DataContext = vm;

            // show the dialog
            var message = new ShowDialogWindowOnMainWindowMessage(dialog);
            // Saved is read straight after Send returns, so this relies on the message's handler
            // showing the dialog modally and returning only once it closes.
            Messenger.Default.Send(message);

            // result was: modal-add occurred
            if (vm.Saved)
            {
                // The new duration goes to the end of the list and becomes the selection.
                AccessDurations.Add(vm.AccessDuration);
                this.SelectedAccessDuration = vm.AccessDuration;
            }

            // reset DIRTY indicator
            ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = oldDirtyValue;
        }

        private bool AddNewDurationCommand_CanExecute()
        {
            return true;
        }
        #endregion
    }
}
