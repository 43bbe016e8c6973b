/*
 * Backs a help window that shows Message and closes itself through an always-enabled OK command,
 * which receives the window as its parameter.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;

namespace MileNo.ViewModels
{
    public class HelpWindowViewModel : ViewModelBaseOverride
    {
        private string _message;
        private RelayCommand<Window> _okCommand;

        /// <summary>Initializes a new instance of the HelpWindowViewModel class.</summary>
        [PreferredConstructor]
        public HelpWindowViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            this.OkCommand = new RelayCommand<Window>(
     this.OkCommand_Execute, this.OkCommand_CanExecute);
        }

        public string Message
        {
            get { return this._message; }
            set
            {
                // Ordinal comparison, so only a real change of text raises PropertyChanged.
                if (!string.Equals(this._message, value, StringComparison.Ordinal))
                {
                    this._message = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        public RelayCommand<Window> OkCommand
        {
            get { return this._okCommand; }
            set
            {
                if (this._okCommand == value) return;
                this._okCommand = value;
                this.RaisePropertyChanged("OkCommand");
            }
        }

        /// <summary>
        /// Close is called directly on the parameter, so the view must pass its own window as the
        /// command parameter.
        /// </summary>
        private void OkCommand_Execute(Window window)
        {
            window.Close();
        }

        /// <summary>
        /// Public and always true, so OK is never disabled.
        /// </summary>
        public bool OkCommand_CanExecute(Window window)
        {
            return true;
        }
    }
}
