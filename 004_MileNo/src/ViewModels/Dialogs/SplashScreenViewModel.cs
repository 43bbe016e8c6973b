/*
 * Backs a splash screen that shows Message, with a checkbox bound to DontShowAgain. The OK command
 * closes the window. When the box is checked, it first calls AddToSplashScreen on the local SQLite
 * data with the user name from the shared SessionValues. Unlike the advanced-view confirmation, no
 * session flag is changed here.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using RalviTo.LocalData;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Dialogs
{
    class SplashScreenViewModel : ViewModelBaseOverride
    {
        private string _message;
        private bool _dontShowAgain;
        private RelayCommand<Window> _okCommand;

        /// <summary>
        /// Nothing in this class assigns Message. The ordinal comparison keeps a repeated
        /// assignment of the same text from raising a change.
        /// </summary>
        public string Message
        {
            get { return this._message; }
            set
            {
                if (!string.Equals(this._message, value, StringComparison.Ordinal))
                {
                    this._message = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        public bool DontShowAgain
        {
            get { return this._dontShowAgain; }
            set
            {
                if (this._dontShowAgain == value)
                    return;

                this._dontShowAgain = value;
                this.RaisePropertyChanged("DontShowAgain");
            }
        }

        /// <summary>Initializes a new instance of the SplashScreenViewModel class.</summary>
        [PreferredConstructor]
        public SplashScreenViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            // No CanExecute is supplied, so OK is always enabled.
            this.OkCommand = new RelayCommand<Window>(OkCommand_Execute);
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

        private void OkCommand_Execute(Window window)
        {
            // With the box unchecked, nothing is written and the window just closes.
            if (DontShowAgain)
            {
                // The local data object exists only for this write and is disposed before the
                // window closes.
                using (var ld = new LocalData(DatabaseHelper.LocalSqlLitePath()))
                {
                    var sessionValues = ServiceLocator.Current.GetInstance<SessionValues>();
                    ld.AddToSplashScreen(sessionValues.UserName);
                }
            }

            window.Close();
        }
    }
}
