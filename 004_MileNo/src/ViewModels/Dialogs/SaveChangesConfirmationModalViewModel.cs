/*
 * Backs a three-way save prompt: Save sets Saved, Cancel sets Cancelled, and Do Not Save only
 * closes the window, leaving both flags false. Each command receives the dialog Window and closes
 * it. Init clears both flags so the caller can read the outcome from the pair after the window
 * closes.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;


namespace MileNo.ViewModels.Dialogs
{
    public class SaveChangesConfirmationModalViewModel : ViewModelBaseOverride
    {
        /// <summary>
        /// Never written by this class, so it stays null unless a caller sets it.
        /// </summary>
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

        public SaveChangesConfirmationModalViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            // None of the three commands has a CanExecute, so all stay available.
            SaveCommand = new RelayCommand<Window>(SaveCommand_Execute);
            DoNotSaveCommand = new RelayCommand<Window>(DoNotSaveCommand_Execute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute);

            Init();
        }

        /// <summary>
        /// Call before each reuse; without it, a flag from the previous showing would still be set.
        /// </summary>
        public void Init()
        {
            Saved = false;
            Cancelled = false;
        }

        private void SaveCommand_Execute(Window window)
        {
            Saved = true;
            window.Close();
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

        /// <summary>
        /// Leaves both flags as Init set them, so a caller sees the same result as for a window
        /// closed without any command.
        /// </summary>
        public void DoNotSaveCommand_Execute(Window window)
        {
            window.Close();
        }

        private RelayCommand<Window> _DoNotSaveCommand;
        public RelayCommand<Window> DoNotSaveCommand
        {
            get { return _DoNotSaveCommand; }
            set
            {
                if (_DoNotSaveCommand == value) return;

                _DoNotSaveCommand = value;
                RaisePropertyChanged("DoNotSaveCommand");
            }
        }

        private void CancelCommand_Execute(Window window)
        {
            Cancelled = true;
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

        private bool _Cancelled;
        /// <summary>
        /// Set only by the Cancel command and cleared only by Init.
        /// </summary>
        public bool Cancelled
        {
            get { return _Cancelled; }
            set
            {
                if (_Cancelled == value) return;

                _Cancelled = value;
                RaisePropertyChanged("Cancelled");
            }
        }

        private bool _Saved;
        /// <summary>
        /// Set only by the Save command and cleared only by Init.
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
