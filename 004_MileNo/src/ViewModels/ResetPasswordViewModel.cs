using GarveVik.Services.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using BrimeMex.Models;
using MileNo.Views;
using System;
using MileNo.Properties;
using MileNo.Enums;

namespace MileNo.ViewModels
{
    /// <summary>
    /// Two-step password reset. The first step asks the service to send a reset code for an email
    /// address. The second step sends that code with the new password. Which step is active is
    /// tracked only through RequestVisibility and ResetVisibility.
    /// </summary>
    public class ResetPasswordViewModel : BaseViewModel
    {
        private string _message;

        private string _emailAddress;

        private string _confirmEmailAddress;

        private string _resetCode;

        private string _newPassword;

        private string _confirmNewPassword;

        private Visibility _requestVisibility;

        private Visibility _resetVisibility;

        /// <summary>
        /// Bound to visibility of controls that allow a user to request a reset guid
        /// </summary>
        public Visibility RequestVisibility
        {
            get
            {
                return _requestVisibility;
            }
            set
            {
                // Hidden rather than Collapsed is used elsewhere, so the hidden panel still takes
                // up its space in the layout.
                if (_requestVisibility == value) return;

                _requestVisibility = value;

                base.RaisePropertyChanged("RequestVisibility");
            }
        }
        
        /// <summary>
        /// Bound to visibility of controls that allow a user to use a reset guid to reset their password
        /// </summary>
        public Visibility ResetVisibility
        {
            get
            {
                return _resetVisibility;
            }
            set
            {
                if (_resetVisibility == value) return;

                _resetVisibility = value;

                base.RaisePropertyChanged("ResetVisibility");
            }
        }

        /// <summary>
        /// Messages are displayed to the user when waiting on, or receiving responses from the server.
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                // Ordinal comparison avoids raising a change notification when the text is
                // identical.
                if (String.Equals(_message, value, StringComparison.Ordinal)) return;

                _message = value;
                RaisePropertyChanged("Message");
            }
        }

        /// <summary>
        /// Email address bound to UI
        /// </summary>
        public string EmailAddress
        {
            get
            {
                return _emailAddress;
            }
            set
            {
                if (String.Equals(_emailAddress, value, StringComparison.Ordinal)) return;

                _emailAddress = value;
                RaisePropertyChanged("EmailAddress");
            }
        }

        /// <summary>
        /// Confirm Email address bound to UI
        /// </summary>
        public string ConfirmEmailAddress
        {
            get
            {
                return _confirmEmailAddress;
            }
            set
            {
                if (String.Equals(_confirmEmailAddress, value, StringComparison.Ordinal)) return;

                _confirmEmailAddress = value;
                RaisePropertyChanged("ConfirmEmailAddress");
            }
        }

        /// <summary>
        /// Reset code bound to UI
        /// </summary>
        public string ResetCode
        {
            get
            {
                return _resetCode;
            }
            set
            {
                if (String.Equals(_resetCode, value, StringComparison.Ordinal)) return;

                _resetCode = value;
                RaisePropertyChanged("ResetCode");
            }
        }

        /// <summary>
        /// New password bound to UI
        /// </summary>
        public string NewPassword
        {
            get
            {
                return _newPassword;
            }
            set
            {
                if (String.Equals(_newPassword, value, StringComparison.Ordinal)) return;

                _newPassword = value;
                RaisePropertyChanged("NewPassword");
            }
        }

        /// <summary>
        /// Confirm password bound to UI
        /// </summary>
        public string ConfirmNewPassword
        {
            get
            {
                return _confirmNewPassword;
            }
            set
            {
                if (String.Equals(_confirmNewPassword, value, StringComparison.Ordinal)) return;

                _confirmNewPassword = value;
                RaisePropertyChanged("ConfirmNewPassword");
            }
        }

        public ResetPasswordViewModel(IIxvadorService verseService)
            : base(verseService)
        {
            RequestResetCommand = new RelayCommand<Window>(RequestReset_Execute);
            ShowResetCommand = new RelayCommand(ShowReset_Execute);
            ShowRequestCommand = new RelayCommand(ShowRequest_Execute);
            ShowLoginCommand = new RelayCommand<Window>(ShowLogin_Execute);
            ShowForgetEmailCommand = new RelayCommand<Window>(ShowForgetEmail_Execute);

            // Start on the request step. RequestReset_Execute decides which step to run from
            // RequestVisibility, so this initial state matters.
            ResetVisibility = Visibility.Hidden;
            RequestVisibility = Visibility.Visible;
            Message = Resources.ForgotPswdRequestInstructions;
        }

        /// <summary>
        /// Bound to the command that launches the forget email window
        /// </summary>
        RelayCommand<Window> _showForgetEmailCommand;
        public RelayCommand<Window> ShowForgetEmailCommand
        {
            get
            {
                return _showForgetEmailCommand;
            }
            set
            {
                if (_showForgetEmailCommand == value) return;

                _showForgetEmailCommand = value;
                base.RaisePropertyChanged("ShowForgetEmailCommand");
            }
        }

        /// <summary>
        /// Command that launches the forget email window
        /// </summary>
        /// <param name="window"></param>
        public void ShowForgetEmail_Execute(Window window)
        {
            ForgotEmailWindow login = new ForgotEmailWindow();
            login.Show();
            // The new window is shown before this one closes, so the application does not lose its
            // last open window.
            window.Close();
        }

        /// <summary>
        /// Bound to the command that launches the login window
        /// </summary>
        RelayCommand<Window> _showLoginCommand;
        public RelayCommand<Window> ShowLoginCommand
        {
            get
            {
                return _showLoginCommand;
            }
            set
            {
                if (_showLoginCommand == value) return;

                _showLoginCommand = value;
                base.RaisePropertyChanged("ShowLoginCommand");
            }
        }

        /// <summary>
        /// Command that launches the login window
        /// </summary>
        /// <param name="window"></param>
        public void ShowLogin_Execute(Window window)
        {
            ShowLoginWindow(window);
        }

        /// <summary>
        /// Bound to the command that makes the reset controls visible
        /// </summary>
        RelayCommand _showResetCommand;
        public RelayCommand ShowResetCommand
        {
            get
            {
                return _showResetCommand;
            }
            set
            {
                if (_showResetCommand == value) return;

                _showResetCommand = value;
                base.RaisePropertyChanged("ShowResetCommand");
            }
        }

        /// <summary>
        /// Command that makes the reset controls visible
        /// </summary>
        public void ShowReset_Execute()
        {
            ShowReset();
        }

        /// <summary>
        /// Bound to the command that makes the request controls visible
        /// </summary>
        RelayCommand _showRequestCommand;
        public RelayCommand ShowRequestCommand
        {
            get
            {
                return _showRequestCommand;
            }
            set
            {
                if (_showRequestCommand == value) return;

                _showRequestCommand = value;
                base.RaisePropertyChanged("ShowRequestCommand");
            }
        }

        /// <summary>
        /// Command that makes the request controls visible
        /// </summary>
        public void ShowRequest_Execute()
        {
            ShowRequest();
        }

        /// <summary>
        /// Bound to the command that requests a reset guid or resets the password
        /// </summary>
        RelayCommand<Window> _requestResetCommand;
        public RelayCommand<Window> RequestResetCommand
        {
            get
            {
                return _requestResetCommand;
            }
            set
            {
                if (_requestResetCommand == value) return;

                _requestResetCommand = value;
                base.RaisePropertyChanged("RequestResetCommand");
            }
        }

        /// <summary>
        /// Command that requests or resets depending on the state of the controls
        /// </summary>
        /// <param name="window"></param>
        public void RequestReset_Execute(Window window)
        {
            // One button serves both steps. The visible panel decides whether to request a code or
            // to reset the password.
            if(RequestVisibility == Visibility.Visible)
            {
                RequestRest();
            }
            else
            {
                ResetPassword(window);
            }
        }

        /// <summary>
        /// Resets the password 
        /// </summary>
        /// <param name="window"></param>
        private void ResetPassword(Window window)
        {
            Guid resetGuid;
            // The code must parse as a Guid before the service is called. The empty check comes
            // first because TryParseGuid throws on null.
            if(string.IsNullOrEmpty(ResetCode) || !TryParseGuid(ResetCode, out resetGuid))
            {
                Message = "Bad Verification code";
                return;
            }

            // Matching the new password and its confirmation is left to the service, which returns
            // its messages in ErrorList.
            var result = IxvadorService.ResetPassword(new ResetPasswordBindingModel()
            {
                ResetGuid = resetGuid,
                ConfirmPassword = ConfirmNewPassword,
                NewPassword = NewPassword
            });

            if (result.Success == false)
            {
                // A transport or authorization error takes precedence over the per-field messages
                // from the API.
                if (!string.IsNullOrEmpty(result.error))
                {
                    Message = result.error;
                }
                else
                {
                    Message = String.Empty;

                    // messages returned from the API
                    foreach (var msg in result.Result.ErrorList)
                    {
                        // Each API message goes on its own line. An empty ErrorList leaves Message
                        // as an empty string.
                        Message += msg + System.Environment.NewLine;
                    }
                }
            }
            else
            {
                ShowLoginWindow(window);
            }
        }

        /// <summary>
        /// Helper method to create a guid if it is entered as text
        /// </summary>
        /// <param name="guidString"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static bool TryParseGuid(string guidString, out Guid guid)
        {
            // A null string throws here, while a malformed string returns false with an empty
            // Guid.
            if (guidString == null)
                throw new ArgumentNullException("guidString");
            try
            {
                guid = new Guid(guidString);
                return true;
            }
            catch (FormatException)
            {
                guid = new Guid();
                return false;
            }
        }

        /// <summary>
        /// Launches the login window
        /// </summary>
        /// <param name="window"></param>
        private void ShowLoginWindow(Window window)
        {
            // found that sometimes this is not getting reset
            // causes the main window to have the wrong system operation mode when this is set to the reset password window
            Application.Current.Properties["SYSTEMMODE"] = GarveVik.Enums.SystemMode.Online;

            // The login mode is set on both the window and its view model, so the window opens in
            // login mode however it decides its mode.
            LoginWindow loginWindow = new LoginWindow();
            loginWindow.SetView(LoginMode.Login);
            LoginWindowViewModel model = loginWindow.DataContext as LoginWindowViewModel;

            if (model != null)
            {
                model.CurrentLoginMode = LoginMode.Login;
            }

            loginWindow.Show();
            
            // The calling window closes only after the login window is shown.
            window.Close();
        }

        /// <summary>
        /// Submits a request to reset the password to the server and displays the response.
        /// </summary>
        private void RequestRest()
        {
            if (string.IsNullOrEmpty(EmailAddress))
            {
                Message = "Please enter your login email address";
                return;
            }

            if (!String.Equals(EmailAddress, ConfirmEmailAddress, StringComparison.CurrentCultureIgnoreCase))
            {
                Message = "Email addresses don't match";
                return;
            }

            var resetGuidResult = IxvadorService.RequestPasswordReset(EmailAddress);
                        
            if (resetGuidResult.Success == false)
            {
                // Falls back to a generic message when the service gives no error text.
                Message = resetGuidResult.error ?? "Error reseting password.";
            }
            else
            {
                ShowReset();
            }
        }

        /// <summary>
        /// Makes the reset controls visible
        /// </summary>
        public void ShowReset()
        {
            ResetVisibility = Visibility.Visible;
            // The explicit raise repeats the one in the setter, so bindings are notified even if
            // the value did not change.
            RaisePropertyChanged("ResetVisibility");

            RequestVisibility = Visibility.Hidden;
            RaisePropertyChanged("RequestVisibility");

            Message = Resources.ForgotPswdResetInstructions;
        }

        /// <summary>
        /// Makes the request controls visible
        /// </summary>
        public void ShowRequest()
        {
            ResetVisibility = Visibility.Hidden;
            RaisePropertyChanged("ResetVisibility");

            RequestVisibility = Visibility.Visible;
            RaisePropertyChanged("RequestVisibility");

            Message = Resources.ForgotPswdRequestInstructions;
        }

        /// <summary>
        /// Bound to the back button command
        /// </summary>
        RelayCommand _forgotPasswordBackCommand;
        public RelayCommand BackCommand
        {
            get
            {
                return _forgotPasswordBackCommand;
            }
            set
            {
                if (_forgotPasswordBackCommand == value) return;

                _forgotPasswordBackCommand = value;
                base.RaisePropertyChanged("BackCommand");
            }
        }
    }
}
