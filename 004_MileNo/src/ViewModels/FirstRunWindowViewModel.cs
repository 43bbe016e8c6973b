/*
 * Lets a first-time user choose between online and offline operation. The constructor wires two
 * commands that take a window, and pings the OAuth service once to decide whether the online
 * choice is enabled. Either command records the chosen SystemMode in the application-wide
 * SYSTEMMODE property. It then opens the matching setup window with its view model in the right
 * mode, and closes the window passed as the command parameter.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Enums;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.Views;
using RalviTo.LocalData;
using RalviTo.Model;
using RalviTo.Utilities;
using SystemMode = GarveVik.Enums.SystemMode;

namespace MileNo.ViewModels
{
    public class FirstRunWindowViewModel : ViewModelBaseOverride
    {
        bool _onlineActive;
        public bool OnlineActive
        {
            get { return _onlineActive; }
            set
            {
                if (_onlineActive == value) return;
                _onlineActive = value;
                RaisePropertyChanged("OnlineActive");
            }
        }

        RelayCommand<Window> _onlineCommand;
        public RelayCommand<Window> OnlineCommand
        {
            get { return _onlineCommand; }
            set
            {
                if (_onlineCommand==value) return;
                _onlineCommand = value;
                RaisePropertyChanged("OnlineCommand");
            }
        }

        RelayCommand<Window> _offlineCommmand;
        public RelayCommand<Window> OfflineCommand
        {
            get { return _offlineCommmand; }
            set
            {
                if (_offlineCommmand == value) return;
                _offlineCommmand = value;
                RaisePropertyChanged("OfflineCommand");
            }
        }

        [PreferredConstructor]
        public FirstRunWindowViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;

            OnlineCommand = new RelayCommand<Window>(OnlineCommand_Execute, OnlineCommand_CanExecute);
            OfflineCommand = new RelayCommand<Window>(OfflineCommand_Execute,OfflineCommand_CanExecute);
            // Evaluated only here at construction. OnlineCommand_CanExecute reads this stored
            // value, so the online choice reflects whether the ping succeeded when the window was
            // created.
            OnlineActive = OAuth.Ping();
        }

        bool OnlineCommand_CanExecute(Window window)
        {
            // The online path needs the remote service, so it is offered only while OnlineActive
            // is true.
            return OnlineActive;
        }

        void OnlineCommand_Execute(Window window)
        {
            //setting system mode to online
            Application.Current.Properties["SYSTEMMODE"] = SystemMode.Online;
            var loginWindow = new LoginWindow();
            loginWindow.SetView(LoginMode.Register);
            var dataContext = loginWindow.DataContext as LoginWindowViewModel;
            //set the datacontext
            dataContext.CurrentLoginMode = LoginMode.Register;
            loginWindow.Show();
            // The new window is shown before the calling window closes, so another window is
            // already open when this one goes away.
            window.Close();
        }

        bool OfflineCommand_CanExecute(Window window)
        {
            return true;
        }

        void OfflineCommand_Execute(Window window)
        {
            //start offline
            //setting system mode to offline
            Application.Current.Properties["SYSTEMMODE"] = SystemMode.Offline;
            var loginWindow = new OfflineModeWindow();
            // The view is laid out for registration, while the view model below is put into
            // offline-password mode.
            loginWindow.SetView(LoginMode.Register);
            var dataContext = loginWindow.DataContext as OfflineModeWindowViewModel;
            //set the datacontext
            dataContext.CurrentLoginMode = LoginMode.SetOfflinePassword;

            loginWindow.Show();
            window.Close();
        }

    }

}
