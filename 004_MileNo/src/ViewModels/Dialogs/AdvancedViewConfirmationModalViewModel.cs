/*
 * Backs a confirmation modal shown for the advanced view, with a checkbox bound to DontShowAgain.
 * The OK command closes the window. When the box is checked, it first clears
 * ShowAdvancedViewModalConfirmation on the shared SessionValues and calls AddToAdvancedViewModal
 * on the local SQLite data with the current user name.
 */
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using RalviTo.LocalData;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Dialogs
{
    class AdvancedViewConfirmationModalViewModel : ViewModelBaseOverride
    {
        private bool _dontShowAgain;
        private RelayCommand<Window> _okCommand;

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



        /// <summary>Initializes a new instance of the AdvancedViewConfirmationModalViewModel class.</summary>
        [PreferredConstructor]
        public AdvancedViewConfirmationModalViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            // No CanExecute is supplied, so OK is always enabled.
            this.OkCommand = new RelayCommand<Window>(
        this.OkCommand_Execute);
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
            // With the box unchecked, nothing is stored and the window just closes.
            if (DontShowAgain)
            {
                // The local data object is disposed when the block ends. The session flag is
                // cleared inside the block, before the user name is written.
                using (var ld = new LocalData(DatabaseHelper.LocalSqlLitePath()))
                {
                    var sessionValues = ServiceLocator.Current.GetInstance<SessionValues>();
                    sessionValues.ShowAdvancedViewModalConfirmation = false;
                    ld.AddToAdvancedViewModal(sessionValues.UserName);
                }
            }

            window.Close();
        }
    }
}
