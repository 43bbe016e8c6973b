/*
 * Backs a modal dialog that collects a credential type and a start and end number for a bulk
 * delete. The Delete command checks the inputs and writes a message to SavingErrors on failure;
 * otherwise it sets Deleted to true and closes the window it is given. Cancel sets Deleted to
 * false and closes it. The caller reads Deleted after the window closes to learn the choice, and
 * Init clears the inputs for reuse but leaves Deleted as it was.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;

using GarveVik.Enums;

namespace MileNo.ViewModels.Dialogs
{
    public class BulkDeleteCredentialsModalViewModel : ViewModelBaseOverride
    {
        private CredentialType _credentialType;
        /// <summary>
        /// Gets or sets the CredentialType
        /// </summary>
        public CredentialType CredentialType
        {
            get
            {
                return _credentialType;
            }

            set
            {
                if (_credentialType == value) return;

                _credentialType = value;
                RaisePropertyChanged("CredentialType");
            }
        }

        private int? _startNumber;
        /// <summary>
        /// Gets or sets the Start Number
        /// </summary>
        public int? StartNumber
        {
            get
            {
                return _startNumber;
            }

            set
            {
                if (_startNumber == value) return;

                _startNumber = value;
                RaisePropertyChanged("StartNumber");
            }
        }

        private int? _endNumber;
        /// <summary>
        /// Gets or sets the EndNumber
        /// </summary>
        public int? EndNumber
        {
            get
            {
                return _endNumber;
            }

            set
            {
                if (_endNumber == value) return;

                _endNumber = value;
                RaisePropertyChanged("EndNumber");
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

        public BulkDeleteCredentialsModalViewModel()
        {
            // DoNotSendViewModelPropertyChanged is a base-class flag set before any property is
            // assigned, so the Init call below already runs with it on.
            DoNotSendViewModelPropertyChanged = true;

            // Both commands take the dialog Window as their parameter so they can close it
            // themselves.
            DeleteCommand = new RelayCommand<Window>(DeleteCommand_Execute, DeleteCommand_CanExecute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute);

            Init();
        }

        /// <summary>
        /// Clears the inputs so a reused instance starts empty, with None meaning no type
        /// chosen.
        /// </summary>
        public void Init()
        {
            StartNumber = null;
            EndNumber = null;
            CredentialType = CredentialType.None;
        }

        private void DeleteCommand_Execute(Window window)
        {
            // Each failed check overwrites SavingErrors, so only the last failing check's message
            // is shown. For example, a missing start number with None type shows only the
            // credential type message.
            SavingErrors = String.Empty;

            // The null test keeps the range test from acting on a missing value; zero and negative
            // numbers are treated as missing too.
            if (StartNumber == null || StartNumber < 1)
            {
                SavingErrors = "Start Number is required";
            }

            if (EndNumber == null || EndNumber < 1)
            {
                SavingErrors = "End Number is required";
            }

            // Lifted comparison: if either number is null this is false, so only two present
            // numbers are compared. Start 10 and end 5 fail; 5 and 5 pass.
            if (StartNumber > EndNumber)
            {
                SavingErrors = "Start Number cannot be greater than End Number";
            }

            if (CredentialType == CredentialType.None)
            {
                SavingErrors = "Credential Type is required";
            }

            // On any failure the window stays open and Deleted keeps its previous value.
            if (!String.IsNullOrEmpty(SavingErrors)) return;
            
            Deleted = true;
            window.Close();
        }

        /// <summary>
        /// Always true, so Delete stays enabled and all checking happens in DeleteCommand_Execute.
        /// </summary>
        private bool DeleteCommand_CanExecute(Window window)
        {
            bool canExecute = true;

            return canExecute;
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
            // Cancel explicitly writes false, so a caller reading Deleted after Cancel sees false
            // even if an earlier Delete set it.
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

        /// <summary>
        /// Result flag the caller reads after the window closes; it is true only once every check
        /// in DeleteCommand_Execute passed.
        /// </summary>
        private bool _Deleted;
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
