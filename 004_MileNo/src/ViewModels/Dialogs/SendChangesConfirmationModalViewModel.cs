/*
 * Backs a three-way send prompt: Send sets Send, Cancel sets Cancelled, and Do Not Send only
 * closes the window, leaving both flags false. Each command closes the Window it is given. Init
 * resets both flags and SavingErrors, so a reused instance shows no earlier result or message.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;


namespace MileNo.ViewModels.Dialogs
{
    public class SendChangesConfirmationModalViewModel : ViewModelBaseOverride
    {
        /// <summary>
        /// Written only by Init in this class, which sets it to an empty string.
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

        public SendChangesConfirmationModalViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            // No command has a CanExecute, so all three stay available.
            SendCommand = new RelayCommand<Window>(SendCommand_Execute);
            DoNotSendCommand = new RelayCommand<Window>(DoNotSendCommand_Execute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute);

            Init();
        }

        public void Init()
        {
            Send = false;
            Cancelled = false;
            // Clearing the message here means a reused dialog doesn't show text left over from a
            // previous showing.
            SavingErrors = string.Empty;
        }

        private void SendCommand_Execute(Window window)
        {
            Send = true;
            window.Close();
        }

        private RelayCommand<Window> _SendCommand;
        public RelayCommand<Window> SendCommand
        {
            get { return _SendCommand; }
            set
            {
                if (_SendCommand == value) return;

                _SendCommand = value;
                RaisePropertyChanged("SendCommand");
            }
        }

        /// <summary>
        /// Leaves both flags as Init left them, so a caller can't tell this from a window closed
        /// without any command.
        /// </summary>
        public void DoNotSendCommand_Execute(Window window)
        {
            window.Close();
        }

        private RelayCommand<Window> _DoNotSendCommand;
        public RelayCommand<Window> DoNotSendCommand
        {
            get { return _DoNotSendCommand; }
            set
            {
                if (_DoNotSendCommand == value) return;

                _DoNotSendCommand = value;
                RaisePropertyChanged("DoNotSendCommand");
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

        private bool _Send;
        /// <summary>
        /// Set only by the Send command and cleared only by Init; the caller reads it after the
        /// window closes.
        /// </summary>
        public bool Send
        {
            get { return _Send; }
            set
            {
                if (_Send == value) return;

                _Send = value;
                RaisePropertyChanged("Send");
            }
        }
    }
}
