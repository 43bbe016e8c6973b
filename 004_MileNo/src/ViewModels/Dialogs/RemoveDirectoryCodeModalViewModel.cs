/*
 * Backs a dialog for removing a directory code, with a Remove check box and a Delete check box
 * that implies it. Init uses a resident count to decide whether deleting is offered, sets the
 * defaults and clears the result. Save is enabled only while RemoveIsChecked is true; it sets
 * Saved and closes the window it receives, while Cancel clears Saved and closes it. The two
 * check-box setters keep Delete checked only while Remove is checked.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;


namespace MileNo.ViewModels.Dialogs
{
    public class RemoveDirectoryCodeModalViewModel : ViewModelBaseOverride
    {
        private bool _allowDelete;
        /// <summary>
        /// Gets or sets the AllowDelete
        /// </summary>
        public bool AllowDelete
        {
            get
            {
                return _allowDelete;
            }

            set
            {
                if (_allowDelete == value) return;

                _allowDelete = value;
                RaisePropertyChanged("AllowDelete");
                // Raising RemoveIsChecked here makes bound views re-read it whenever AllowDelete
                // changes, even though its value hasn't changed.
                RaisePropertyChanged("RemoveIsChecked");
            }
        }

        private bool _removeIsChecked;
        /// <summary>
        /// Gets or sets the RemoveIsChecked
        /// </summary>
        public bool RemoveIsChecked
        {
            get
            {
                return _removeIsChecked;
            }

            set
            {
                if (_removeIsChecked == value) return;

                _removeIsChecked = value;
                RaisePropertyChanged("RemoveIsChecked");

                // Unchecking Remove clears Delete; that cascade stops because the DeleteIsChecked
                // setter only reacts to true.
                if (!_removeIsChecked)
                {
                    DeleteIsChecked = false;
                }
            }
        }

        private bool _deleteIsChecked;
        /// <summary>
        /// Gets or sets the DeleteIsChecked
        /// </summary>
        public bool DeleteIsChecked
        {
            get
            {
                return _deleteIsChecked;
            }

            set
            {
                if (_deleteIsChecked == value) return;

                _deleteIsChecked = value;
                RaisePropertyChanged("DeleteIsChecked");

                // Checking Delete forces Remove on. No loop follows, since RemoveIsChecked only
                // cascades on false.
                if (_deleteIsChecked)
                {
                    RemoveIsChecked = true;
                }
            }
        }


        private bool _isEnabled;
        /// <summary>
        /// Gets or sets the IsEnabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                if (_isEnabled == value) return;

                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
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

        public RemoveDirectoryCodeModalViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            SaveCommand = new RelayCommand<Window>(SaveCommand_Execute, SaveCommand_CanExecute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute);

            Init();
        }

        /// <summary>
        /// Only a count of exactly zero allows delete: Init() and Init(0) give true, while Init(3)
        /// and any negative count give false. The check-box setters do not read AllowDelete.
        /// </summary>
        public void Init(int totalResidentsWithCode = 0)
        {
            AllowDelete = totalResidentsWithCode == 0;
            IsEnabled = true;
            Saved = false;
            // Remove is set before Delete, so the dialog opens with Remove checked, Delete clear
            // and Save enabled.
            RemoveIsChecked = true;
            DeleteIsChecked = false;
        }

        private void SaveCommand_Execute(Window window)
        {
            Saved = true;
            window.Close();
        }

        private bool SaveCommand_CanExecute(Window window)
        {
            // Save follows this value when WPF re-queries the command; Delete can't be on without
            // Remove, so Delete alone never enables it.
            return RemoveIsChecked;
        }

        private RelayCommand<Window> _SaveCommand;
        public RelayCommand<Window> SaveCommand
        {
            get { return _SaveCommand; }
            set
            {
                if (_SaveCommand == value) return;

                _SaveCommand = value;
                RaisePropertyChanged("SaveCommand");
            }
        }

        private void CancelCommand_Execute(Window window)
        {
            Saved = false;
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

        private bool _Saved;
        /// <summary>
        /// Result flag read after the window closes; it is true only after Save ran.
        /// </summary>
        public bool Saved
        {
            get { return _Saved; }
            set
            {
                if (_Saved == value) return;

                _Saved = value;
                RaisePropertyChanged("Saved");
            }
        }
    }
}
