/*
 * Backs a confirm-or-cancel dialog that shows two caller-supplied texts. Init sets the texts and
 * clears both result flags. The Confirm command sets Confirmed and the Cancel command sets
 * Cancelled, and each then closes the window passed to it. Only these commands set the flags, so a
 * window closed another way leaves both false, and callers can tell three outcomes apart.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;

using GarveVik.Enums;

namespace MileNo.ViewModels.Dialogs
{
    public class QuestionConfirmationModalViewModel : ViewModelBaseOverride
    {
        private string _questionConfirmationText2;
        public string QuestionConfirmationText2
        {
            get { return _questionConfirmationText2; }
            set
            {
                // Ordinal, case-sensitive comparison: a change in letter case alone still counts
                // as a change, and null against null returns early.
                if (string.Equals(_questionConfirmationText2, value, StringComparison.Ordinal)) return;

                _questionConfirmationText2 = value;
                RaisePropertyChanged("QuestionConfirmationText2");
            }
        }

        private string _questionConfirmationText;
        public string QuestionConfirmationText
        {
            get { return _questionConfirmationText; }
            set
            {
                if (string.Equals(_questionConfirmationText, value, StringComparison.Ordinal)) return;

                _questionConfirmationText = value;
                RaisePropertyChanged("QuestionConfirmationText");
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

        public QuestionConfirmationModalViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            // No CanExecute is given, so both commands are always available.
            ConfirmCommand = new RelayCommand<Window>(ConfirmCommand_Execute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute);

            // Empty texts rather than null, so bound text starts blank until the caller's own
            // Init.
            Init(String.Empty, String.Empty);
        }

        /// <summary>
        /// Call before each showing; both flags are reset here, so a reused instance doesn't carry
        /// the previous answer.
        /// </summary>
        public void Init(string questionConfirmationText, string questionConfirmationText2)
        {
            QuestionConfirmationText2 = questionConfirmationText2;
            QuestionConfirmationText = questionConfirmationText;
            Confirmed = false;
            Cancelled = false;
        }

        private void ConfirmCommand_Execute(Window window)
        {
            Confirmed = true;
            window.Close();
        }

        private RelayCommand<Window> _ConfirmCommand;
        public RelayCommand<Window> ConfirmCommand
        {
            get { return _ConfirmCommand; }
            set
            {
                if (_ConfirmCommand == value) return;

                _ConfirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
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

        private bool _Confirmed;
        /// <summary>
        /// Set only by the Confirm command and cleared only by Init; the caller reads it after the
        /// window closes.
        /// </summary>
        public bool Confirmed
        {
            get { return _Confirmed; }
            set
            {
                if (_Confirmed == value) return;

                _Confirmed = value;
                RaisePropertyChanged("Confirmed");
            }
        }
    }
}
