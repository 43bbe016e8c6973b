/*
 * Drives the sign-in and registration window. It holds the entered credentials and switches
 * Message between welcome, service-mode and password-rule text as the login mode changes. Login
 * requests an OAuth token and stores the resulting system mode in memory and in the local SQLite
 * settings. In service mode it finishes at once; otherwise a background image sync runs, and its
 * completion finishes the login. Download progress arriving through the messenger drives an image
 * counter that also enables an early Continue. Registration validates the form, registers with a
 * fresh installer GUID, then reuses Login.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Services.Interfaces;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.Properties;
using MileNo.Views;
using MileNo.Views.Dialogs;
using BrimeMex.Messages;
using RalviTo.LocalData;
using RalviTo.Utilities;
using GalaSoft.MvvmLight.Ioc;
using Environment = System.Environment;
using GarveVik.Enums;
using System.Drawing;
using SystemMode = GarveVik.Enums.SystemMode;
using GarveVik.Models;
using RalviTo.Model;

namespace MileNo.ViewModels
{
    public class LoginWindowViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for CurrentLoginMode; IsLoginMode and ShowGoOnline are both derived from
        /// it.
        /// </summary>
        LoginMode _loginMode;
        /// <summary>
        /// Runs the image sync off the UI thread. It is created once in the constructor and reused
        /// by every login that is not in service mode.
        /// </summary>
        readonly BackgroundWorker _worker;
        /// <summary>
        /// Set only when the user chooses Continue while images are still downloading. The worker's
        /// completion handler then announces that the sync finished, because the user has already
        /// moved on.
        /// </summary>
        bool ShowSyncMsg;

        /// <summary>
        /// A new GUID for each view model instance. It is sent with the registration and shown to
        /// the user afterwards as the administrator code.
        /// </summary>
        Guid _installerCode;
        public Guid InstallerCode
        {
            get { return _installerCode; }
            set
            {
                if (_installerCode == value) return;
                _installerCode = value;
                RaisePropertyChanged("InstallerCode");
            }
        }

        string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal)) return;
                _message = value;
                RaisePropertyChanged("Message");
            }
        }

        string _totalImages;
        public string TotalImages
        {
            get { return _totalImages; }
            set
            {
                if (string.Equals(_totalImages, value, StringComparison.Ordinal)) return;
                _totalImages = value;
                RaisePropertyChanged("TotalImages");
            }
        }

        string _currentImage;
        public string CurrentImage
        {
            get { return _currentImage; }
            set
            {
                if (string.Equals(_currentImage, value, StringComparison.Ordinal)) return;
                _currentImage = value;
                RaisePropertyChanged("CurrentImage");
            }
        }

        /// <summary>
        /// Visible only while a download is in progress; it also decides whether ContinueCommand
        /// can run.
        /// </summary>
        Visibility _coutnerVisibility;
        public Visibility CounterVisibility
        {
            get { return _coutnerVisibility; }
            set
            {
                if (_coutnerVisibility == value) return;
                _coutnerVisibility = value;
                RaisePropertyChanged("CounterVisibility");
            }
        }


        string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                RaisePropertyChanged("Email");
            }
        }

        string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (string.Equals(_password, value, StringComparison.Ordinal)) return;
                _password = value;
                RaisePropertyChanged("Password");
            }
        }

        string _confirmPassword;
        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                if (string.Equals(_confirmPassword, value, StringComparison.Ordinal)) return;
                _confirmPassword = value;
                RaisePropertyChanged("ConfirmPassword");
            }
        }

        bool _goOnline;
        public bool GoOnline
        {
            get { return _goOnline; }
            set
            {
                if (_goOnline == value) return;
                _goOnline = value;
                RaisePropertyChanged("GoOnline");
            }
        }

        /// <summary>
        /// Depends on both ServiceMode and the login mode, so the setters of both raise a
        /// notification for it by name.
        /// </summary>
        public bool ShowGoOnline
        {
            get { return ServiceMode && IsLoginMode; }
        }

        public bool IsLoginMode
        {
            get
            {
                return _loginMode == LoginMode.Login;
                    //LoginViewModel is True, RegisterViewModel is False
            }
        }

        private ObservableCollection<string> _Errors;
        public ObservableCollection<string> Errors
        {
            get { return _Errors; }
            set
            {
                if (_Errors == value) return;
                _Errors = value;
                RaisePropertyChanged("Errors");
            }
        }




        RelayCommand<Window> _forgotPasswordCommand;
        public RelayCommand<Window> ForgotPasswordCommand
        {
            get { return _forgotPasswordCommand; }
            set
            {
                if (_forgotPasswordCommand == value) return;
                _forgotPasswordCommand = value;
                RaisePropertyChanged("ForgotPasswordCommand");
            }
        }

        RelayCommand<Window> _termsOfUseCommand;
        public RelayCommand<Window> TermsOfUseCommand
        {
            get { return _termsOfUseCommand; }
            set
            {
                if (_termsOfUseCommand == value) return;
                _termsOfUseCommand = value;
                RaisePropertyChanged("TermsOfUseCommand");
            }
        }

        RelayCommand<Window> _privacyStatementCommand;
        public RelayCommand<Window> PrivacyStatementCommand
        {
            get { return _privacyStatementCommand; }
            set
            {
                if (_privacyStatementCommand == value) return;
                _privacyStatementCommand = value;
                RaisePropertyChanged("PrivacyStatementCommand");
            }
        }

        RelayCommand _registerCommand;
        public RelayCommand RegisterCommand
        {
            get { return _registerCommand; }
            set
            {
                if (_registerCommand == value) return;
                _registerCommand = value;
                RaisePropertyChanged("RegisterCommand");
            }
        }

        RelayCommand _loginCommand;
        public RelayCommand LoginCommand
        {
            get { return _loginCommand; }
            set
            {
                if (_loginCommand==value) return;
                _loginCommand = value;
                RaisePropertyChanged("LoginCommand");
            }
        }

        RelayCommand _cancelCommand;
        public RelayCommand CancelCommand
        {
            get { return _cancelCommand; }
            set
            {
                if (_cancelCommand == value) return;
                _cancelCommand = value;
                RaisePropertyChanged("CancelCommand");
            }
        }

        RelayCommand _loginLinkCommand;
        public RelayCommand LoginLinkCommand
        {
            get { return _loginLinkCommand; }
            set
            {
                if (_loginLinkCommand==value) return;
                _loginLinkCommand = value;
                RaisePropertyChanged("LoginLinkCommand");
            }
        }

        RelayCommand _continueCommand;
        

        public RelayCommand ContinueCommand
        {
            get { return _continueCommand; }
            set
            {
                if (_continueCommand==value) return;
                _continueCommand = value;
                RaisePropertyChanged("ContinueCommand");
            }
        }

        /// <summary>
        /// Cleared when a login starts and set again only when the token request throws. After a
        /// successful token request the login command therefore stays disabled.
        /// </summary>
        private bool CanLogIn = true;

        bool _ServiceMode = false;


        string _emailAddress;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal)) return;
                _emailAddress = value;
                RaisePropertyChanged("EmailAddress");
            }
        }

        public bool ServiceMode
        {
            get { return _ServiceMode; }
            set
            {
                if (_ServiceMode != value)
                {
                    _ServiceMode = value;
                    // ShowGoOnline is computed from this flag, so its change is announced too.
                    RaisePropertyChanged("ShowGoOnline");
                    RaisePropertyChanged("ServiceMode");
                }
            }
        }

        public LoginMode CurrentLoginMode
        {
            get
            {
                return _loginMode;
            }
            set
            {
                if (_loginMode == value) return;
                _loginMode = value;
                RaisePropertyChanged("CurrentLoginMode");

			    // Runs after the field is updated, so IsLoginMode already sees the new mode.
			    // Registration mode replaces the welcome text with the password rules.
			    if (IsLoginMode) { SetWelcomeMessage();} else { 
                    SetRegistrationMessage();
                }
                RaisePropertyChanged("ShowGoOnline");
                RaisePropertyChanged("IsLoginMode");
            }
        }

        /// <summary>
        /// Counts every call to Login, successful or not; the count feeds the suffix of the failure
        /// message.
        /// </summary>
        private int _attempts = 0;
        public LoginWindowViewModel(IIxvadorService ixvadorService)
            : base(ixvadorService)
        {

            // Runs before ServiceMode is read from the application properties, so a welcome
            // message built here uses the default false service mode. The explicit
            // SetWelcomeMessage call further down corrects it.
            CurrentLoginMode = LoginMode.Login;
            // Unboxes the service-mode flag held in the application-wide properties; the stored
            // value must be a bool.
            ServiceMode = (bool)Application.Current.Properties["SERVICEMODE"];
            RegisterCommand = new RelayCommand(RegisterCommand_Execute, RegisterCommand_CanExecute);
            LoginCommand = new RelayCommand(LoginCommand_Execute, LoginCommand_CanExecute);
            CancelCommand = new RelayCommand(CancelCommand_Execute, CancelCommand_CanExecute);
            LoginLinkCommand = new RelayCommand(LoginLinkCommand_Execute, LoginLinkCommand_CanExecute);
            ContinueCommand = new RelayCommand(ContinueCommand_Execute, ContinueCommand_CanExecute);
            ForgotPasswordCommand = new RelayCommand<Window>(ForgotPassword_Execute);
            TermsOfUseCommand = new RelayCommand<Window>(TermsOfUse_Execute);
            PrivacyStatementCommand = new RelayCommand<Window>(PrivacyStatement_Execute);

            InstallerCode = Guid.NewGuid();
            Errors = new ObservableCollection<string>();
            // UpdateDownload marshals each progress message onto the dispatcher, so progress can
            // be sent from any thread, including the sync worker.
            Messenger.Default.Register<DownloadProgress>(this, UpdateDownload);
            CounterVisibility = Visibility.Hidden;
            
            if (_worker == null)
            {
                _worker = new BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            }

            ShowSyncMsg = false;

            // Rebuilds Message now that ServiceMode is known. SetWelcomeMessage branches on that
            // flag, and the ServiceMode setter does not refresh Message itself.
            SetWelcomeMessage();
                //this is a hack to initialize the welcome message correctly

            if (Debugger.IsAttached)
            {
                if (Environment.UserName == "devuser1" || Environment.UserName == "devuser2")
                {
                    Email = "devuser1@company.example";
                    Password = "<DEV_PASSWORD>";
                }
            }
        }


        private bool ContinueCommand_CanExecute()
        {
            // True only while the counter is shown, that is, while the current download number is
            // below the total.
            return CounterVisibility == Visibility.Visible;
        }


        private void ContinueCommand_Execute()
        {
            // Lets the user finish logging in before the image download completes, after warning
            // that the device must not be changed until the completion message appears.
            var result = MessageBox.Show("You must wait until the complete message shows up before sending changes to the device. Continue?", "Continue Confirmation", MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                // Set before finishing so that the worker's completion handler shows the
                // sync-complete box. The background sync keeps running after the user continues.
                ShowSyncMsg = true;
                FinishLogin();
            }
            
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Uses the token obtained by the OAuth session in Login and syncs the databases
                // into the local SQLite file.
                IxvadorService.SyncMdbs(OAuth.GetToken(), DatabaseHelper.LocalSqlLitePath());
            }
            catch (Exception ex)
            {
                // Errors are logged and reported but not rethrown. RunWorkerCompleted still runs,
                // and the login finishes even when the sync failed.
                LogHelper.AddLog(ex.Message);
                MessageBox.Show("ERROR syncing images: " + ex.Message);
            }    
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ShowSyncMsg)
            {
                MessageBox.Show("Image sync complete");
            }
            // Reached after every sync, whether it succeeded, failed, or the user had already
            // continued.
            FinishLogin();
        }

        void FinishLogin()
        {
            // Stores the credentials entered in this window for local login, then broadcasts
            // success for whoever handles LoginMessage.
            IxvadorService.SetLocalLogin(Email, Password);
            Messenger.Default.Send(new LoginMessage("Successful"));
        }

        private void UpdateDownload(DownloadProgress progress)
        {
            // BeginInvoke with Send priority queues the update on the UI thread ahead of normal
            // work, without blocking the thread that sent the progress.
            Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.Send, new Action(() =>
                {
                    // For example, 3 of 10 shows the counter and 10 of 10 hides it; a report of 0
                    // of 0 also hides it.
                    if (progress.CurrentDownload < progress.TotalDownloads)
                    {
                        CounterVisibility = Visibility.Visible;
                    }
                    else
                    {
                        CounterVisibility = Visibility.Hidden;
                    }

                    // Both numbers are pushed as strings for display whether the counter is
                    // visible or not.
                    TotalImages = progress.TotalDownloads.ToString();
                    CurrentImage = progress.CurrentDownload.ToString();
                }
                ));
        }


        private void SetWelcomeMessage()
        {
            // Service mode shows only the service-mode label. Otherwise the three welcome lines
            // are shown, each of the first two followed by a blank line.
            if (ServiceMode)
            {
                Message = Resources.Label_CurrentlyInServiceMode + Environment.NewLine;
            }
            else
            {
                Message = Resources.Label_WelcomeMessageLine1 + Environment.NewLine + Environment.NewLine;
                Message += Resources.Label_WelcomeMessageLine2 + Environment.NewLine + Environment.NewLine;
                Message += Resources.Label_WelcomeMessageLine3 + Environment.NewLine;
            }
        }

        private void SetRegistrationMessage()
        {
            // Builds the password requirement lines, one per line, followed by a blank line and
            // the user definitions label.
            Message = Resources.PasswordReq + Environment.NewLine;
            Message += Resources.PasswordReq1 + Environment.NewLine;
            Message += Resources.PasswordReq2 + Environment.NewLine;
            Message += Resources.PasswordReq3 + Environment.NewLine;
            Message += Resources.PasswordReq4 + Environment.NewLine;
            Message += Environment.NewLine + Resources.Label_UserDefinitions + Environment.NewLine;
        }

        #region Commands

        private void ForgotPassword_Execute(Window window)
        {
            // The reset window is shown before the calling window closes, replacing it rather than
            // opening over it.
            var resetWindow = new ResetPassword();
            resetWindow.Show();
            window.Close();
        }

        private void TermsOfUse_Execute(Window window)
        {
            ShowMessageModal(window, LargeMessageType.TermsOfUse);
        }

        private void PrivacyStatement_Execute(Window window)
        {
            ShowMessageModal(window, LargeMessageType.PrivacyStatement);
        }

        private void ShowMessageModal(Window window, LargeMessageType messageType)
        {
            var helpWindow = new LargeMessageModal();
            // The modal's view model is initialised with the requested text type before display.
            // Making the calling window its owner keeps the dialog above that window while
            // ShowDialog blocks.
            var dataContext = helpWindow.DataContext as LargeMessageModalModel;

            dataContext.Init(messageType);
            helpWindow.Owner = window;
            helpWindow.ShowDialog();
        }

        private void LoginCommand_Execute()
        {
            CanLogIn = false;
            Login();
        }

        public void Login()
        {
            // Incremented before the attempt, so the first failure shows no count. For example,
            // the third failure appends " (3 attempts)" to the error text.
            _attempts++;
            var oAuth = new OAuth();
            try
            {
                // Any exception from the token request becomes the window message, and the login
                // command is enabled again.
                oAuth.GetToken(Email, Password, ServiceMode, GoOnline);
                // A successful request with GoOnline set leaves service mode. The mode recorded
                // below is then Online, and the image sync path runs.
                if (GoOnline)
                    ServiceMode = false;
            }
            catch (Exception e)
            {
                CanLogIn = true;
                Message = e.Message + (_attempts > 1 ? " (" + _attempts + " attempts)" : string.Empty) + Environment.NewLine;
                return;
            }

            // The mode is stored both in the in-memory application properties and as a persisted
            // setting in the local database, under the same SYSTEMMODE key.
            using (var ldb = new LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                //Set System setting to Online or Service Mode
                var mode = SystemMode.Online;
                if (ServiceMode)
                    mode = SystemMode.Service;
                Application.Current.Properties["SYSTEMMODE"] = mode;
                ldb.SetSystemSetting(new SystemSetting() { Key = "SYSTEMMODE", Value = mode.ToString() });
            }
            // Service mode skips the image sync and completes the login immediately.
            if (ServiceMode)
            {
                //all data is good, go on through
                FinishLogin();
            }
            else
            {
                //just go on through and do sync
                if (!_worker.IsBusy)
                {
                    _worker.RunWorkerAsync();
                }
            }

        }



        private bool LoginCommand_CanExecute()
        {
            return CanLogIn;
        }

        /// <summary>
        /// Toggles between login and registration; the CurrentLoginMode setter swaps Message to
        /// match.
        /// </summary>
        private void LoginLinkCommand_Execute()
        {
            if (IsLoginMode)
            {
                CurrentLoginMode = LoginMode.Register;
            }
            else
            {
                CurrentLoginMode = LoginMode.Login;
            }

            RaisePropertyChanged("ShowGoOnline");
            RaisePropertyChanged("IsLoginMode");
        }

        private bool LoginLinkCommand_CanExecute()
        {
            return true;
        }

        void CancelCommand_Execute()
        {
            // Cancel ends the whole application, not just this window.
            Application.Current.Shutdown();
        }

        private bool CancelCommand_CanExecute()
        {
            return true;
        }

        private bool RegisterCommand_CanExecute()
        {
            return true;
        }

        private bool _agreeToTerms;
        public bool AgreeToTermsIsChecked
        {
            get { return _agreeToTerms; }
            set
            {
                if (_agreeToTerms == value) return;
                _agreeToTerms = value;
                RaisePropertyChanged("AgreeToTermsIsChecked");
            }
        }


        void RegisterCommand_Execute()
        {
            // Checks run in order and stop at the first failure: both passwords present, then
            // equal, then terms accepted. Only then is the service called.
            if (String.IsNullOrEmpty(Password) || String.IsNullOrEmpty(ConfirmPassword))
            {
                Message = "Password and Confirm Password are required." + Environment.NewLine;
                return;
            }

            if (Password != ConfirmPassword)
            {
                Message = "Password and Confirm Password must match." + Environment.NewLine;
                return;
            }

            if (!AgreeToTermsIsChecked)
            {
                Message = "Terms of Use must be agreed to." + Environment.NewLine;
                return;
            }

            // The installer code generated in the constructor is registered along with the
            // credentials.
            var response = IxvadorService.RegisterInstaller(Email, Password, ConfirmPassword, _installerCode);
            // Materialised once into a list unless it already is one, so Any and the loop below do
            // not enumerate the sequence twice.
            var errors = response as IList<string> ?? response.ToList();
            if (errors.Any())
            {
                // Each error returned by the service becomes one line of Message.
                Message = string.Empty;
                foreach (string error in errors)
                {
                    Message += error + Environment.NewLine;
                }
            }
            else
            {
                using (var ldb = new LocalData(DatabaseHelper.LocalSqlLitePath()))
                {
                    //Set System setting to Online              
                    ldb.SetSystemSetting(new SystemSetting() { Key = "SYSTEMMODE", Value = SystemMode.Online.ToString() });
                }
                // Placeholder {0} is a line break used twice, so the GUID sits on its own line.
                var message = string.Format("Your Administrator code is: {0} {1} {0} Please keep it in a safe place. This code can be used to assist in resetting your password if required.", Environment.NewLine, _installerCode);
                MessageBox.Show(message);

                // Logs in with the email and password just registered, through the same token,
                // mode and sync path as a normal login.
                LoginCommand_Execute();
            }


        }
        #endregion



        /// <summary>
        /// Checks the 64-bit program files help folder first, then the 32-bit one. It returns an
        /// empty string if the release notes PDF is in neither folder.
        /// </summary>
        public string ReleaseNotesFile
        {
            get
            {
                var directory = @"C:\Program Files\MileNo\Help\";
                if (File.Exists(directory + "MileNo Release Notes.pdf"))
                {
                    return directory + "MileNo Release Notes.pdf";
                }
                else
                {
                    var directory_x86 = @"C:\Program Files (x86)\MileNo\Help\";
                    if (File.Exists(directory_x86 + "MileNo Release Notes.pdf")) {
                        return directory_x86 + "MileNo Release Notes.pdf";
                    }
                    else 
                        return string.Empty;

                }
            }
        }



    }
}
