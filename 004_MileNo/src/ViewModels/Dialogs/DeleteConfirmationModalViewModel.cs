/*
 * Backs a delete confirmation dialog with a required check box and an optional second one, shown
 * when ShowDeleteConfirmation2 is true. Both setters enforce one rule between the two boxes:
 * Delete2IsChecked true implies DeleteIsChecked true. Delete can run only while DeleteIsChecked is
 * set. Delete and Cancel write the Deleted result and close the window passed as parameter, and
 * Init resets everything for the next use.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;

using GarveVik.Enums;

namespace MileNo.ViewModels.Dialogs
{
    public class DeleteConfirmationModalViewModel : ViewModelBaseOverride
    {
        private bool _showDeleteConfirmation2;
        public bool ShowDeleteConfirmation2
        {
            get { return _showDeleteConfirmation2; }
            set 
            {
                if (_showDeleteConfirmation2 == value) return;

                _showDeleteConfirmation2 = value;
                RaisePropertyChanged("ShowDeleteConfirmation2");
                RaisePropertyChanged("RemoveIsChecked");
            }
        }

        private bool _deleteIsChecked;
        public bool DeleteIsChecked
        {
            get { return _deleteIsChecked; }
            set
            {
                if (_deleteIsChecked == value) return;

                _deleteIsChecked = value;
                RaisePropertyChanged("DeleteIsChecked");

                // Unchecking the first box also clears the second. The cascade ends there because
                // the Delete2IsChecked setter only reacts to true.
                if (!_deleteIsChecked)
                {
                    Delete2IsChecked = false;
                }
            }
        }

        private bool _delete2IsChecked;
        public bool Delete2IsChecked
        {
            get { return _delete2IsChecked; }
            set
            {
                if (_delete2IsChecked == value) return;

                _delete2IsChecked = value;
                RaisePropertyChanged("Delete2IsChecked");

                // Checking the second box checks the first. No loop follows, because
                // DeleteIsChecked only cascades when it is set to false.
                if (_delete2IsChecked)
                {
                    DeleteIsChecked = true;
                }
            }
        }
        
        private String _savingErrors;
        public String SavingErrors
        {
            get { return _savingErrors; }
            set
            {
                if (_savingErrors == value) return;

                _savingErrors = value;
                RaisePropertyChanged("SavingErrors");
            }
        }

        public DeleteConfirmationModalViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            DeleteCommand = new RelayCommand<Window>(DeleteCommand_Execute, DeleteCommand_CanExecute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute);

            // Init(false) starts with the second confirmation hidden and both boxes clear.
            Init(false);
        }

        /// <summary>
        /// Delete2IsChecked is cleared before DeleteIsChecked, and clearing DeleteIsChecked would
        /// clear it anyway, so both end false either way. Deleted is reset so a reused instance
        /// doesn't report an earlier choice.
        /// </summary>
        public void Init(bool showShowDeleteConfirmation2 = false)
        {
            ShowDeleteConfirmation2 = showShowDeleteConfirmation2;
            Delete2IsChecked = false;
            DeleteIsChecked = false;
            Deleted = false;
        }

        private void DeleteCommand_Execute(Window window)
        {
            Deleted = true;
            window.Close();
        }

        private bool DeleteCommand_CanExecute(Window window)
        {
            // The Delete button follows this value when WPF re-queries the command; nothing here
            // raises CanExecuteChanged itself.
            return DeleteIsChecked;
        }

        private RelayCommand<Window> _DeleteCommand;
        public RelayCommand<Window> DeleteCommand
        {
            get { return _DeleteCommand; }
            set
            {
                if (_DeleteCommand == value) return;

                _DeleteCommand = value;
                RaisePropertyChanged("DeleteCommand");
            }
        }

        private void CancelCommand_Execute(Window window)
        {
            Deleted = false;
            window.Close();
        }

        private RelayCommand<Window> _CancelCommand;
        public RelayCommand<Window> CancelCommand
        {
            get { return _CancelCommand; }
            set
            {
                if (_CancelCommand == value) return;

                _CancelCommand = value;
                RaisePropertyChanged("CancelCommand");
            }
        }

        private bool _Deleted;
        /// <summary>
        /// Result flag read after the window closes; it is true only after the Delete command ran.
        /// </summary>
        public bool Deleted
        {
            get { return _Deleted; }
            set
            {
                if (_Deleted == value) return;

                _Deleted = value;
                RaisePropertyChanged("Deleted");
            }
        }
    }
}
