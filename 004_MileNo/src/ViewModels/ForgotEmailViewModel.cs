/*
 * Drives the forgot-email window, where a user picks a role from the NewRoles names and either
 * resets installer credentials or is shown whom to contact. Choosing a role sets which of the two
 * panels is visible and sets the help text. ForgotEmail_Execute then branches on that visibility:
 * the installer path goes through field checks and IxvadorService.ResetInstaller, and the manager
 * path goes through IxvadorService.GetInstallerEmail. A successful reset and the back command both
 * go through ShowLogin_Execute, which marks the application online, opens a login window and
 * closes the current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GarveVik.Models;
using GarveVik.Services.Interfaces;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Properties;
using MileNo.Views;
using SystemMode = GarveVik.Enums.SystemMode;

namespace MileNo.ViewModels
{
    public class ForgotEmailViewModel : BaseViewModel
    {
        #region Private properties

        private Facility _managerFacility;
        private string _role;
        private string _message;
        private string _installerCode;
        private string _confirmInstallerCode;
        private Visibility _installerVisibility;
        private Visibility _managerVisibility;

        private string _email;
        private string _password;
        private string _confirmPassword;
        private List<string> _roleList;
        private RelayCommand<Window> _showLogin;
        private RelayCommand<Window> _forgotEmail;

        #endregion

        #region Public properties

        public string Email
        {
            get { return _email; }
            set
            {
                if (String.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                RaisePropertyChanged("Email");
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (String.Equals(_password, value, StringComparison.Ordinal)) return;
                _password = value;
                RaisePropertyChanged("Password");
            }
        }

        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                if (String.Equals(_confirmPassword, value, StringComparison.Ordinal)) return;
                _confirmPassword = value;
                RaisePropertyChanged("ConfirmPassword");
            }
        }

        public Facility ManagerFacility
        {
            get { return _managerFacility; }
            set
            {
                if (_managerFacility == value) return;
                _managerFacility = value;
                RaisePropertyChanged("ManagerFacility");
            }
        }

        public List<string> RoleList
        {
            get{ return _roleList;}
            set
            {
                if (_roleList == value) return;
                _roleList = value;
                RaisePropertyChanged("RoleList");
            }
        }

        public string Role
        {
            get { return _role;}
            set
            {
                if (String.Equals(_role, value, StringComparison.Ordinal)) return;
                _role = value;
                // The comparison uses the enum name, so only the Administrator entry shows the
                // installer panel; any other non-null role shows the manager panel and its help
                // text.
                if (_role == NewRoles.Administrator.ToString())
                {
                    InstallerVisibility = Visibility.Visible;
                    ManagerVisibility = Visibility.Hidden;
                    Message = Resources.ForgotEmailInstallerHelp;
                }
                else
                {
                    InstallerVisibility = Visibility.Hidden;
                    ManagerVisibility = Visibility.Visible;
                    Message = Resources.ForgotEmailManagerHelp;
                }
                // Visibility and Message are updated before the Role notice is raised, so by the
                // time Role changes the panels already match it.
                RaisePropertyChanged("Role");
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if (String.Equals(_message, value, StringComparison.Ordinal)) return;
                _message = value;
                RaisePropertyChanged("Message");
            }
        }

        public string InstallerCode
        {
            get { return _installerCode; }
            set
            {
                if (String.Equals(_installerCode, value, StringComparison.Ordinal)) return;
                _installerCode = value;
                RaisePropertyChanged("InstallerCode");
            }
        }

        public string ConfirmInstallerCode
        {
            get { return _confirmInstallerCode; }
            set
            {
                if (String.Equals(_confirmInstallerCode, value, StringComparison.Ordinal)) return;
                _confirmInstallerCode = value;
                RaisePropertyChanged("ConfirmInstallerCode");
            }
        }

        public Visibility InstallerVisibility
        {
            get { return _installerVisibility; }
            set
            {
                if (_installerVisibility == value) return;
                _installerVisibility = value;
                RaisePropertyChanged("InstallerVisibility");
            }
        }

        public Visibility ManagerVisibility
        {
            get { return _managerVisibility; }
            set
            {
                if (_managerVisibility == value) return;
                _managerVisibility = value;
                RaisePropertyChanged("ManagerVisibility");

            }
        }

        public RelayCommand<Window> ShowLoginCommand
        {
            get { return _showLogin; }
            set
            {
                if (_showLogin == value) return;
                _showLogin = value;
                RaisePropertyChanged("ShowLoginCommand");
            }
        }

        public void ShowLogin_Execute(Window window)
        {
            //Set the system mode to online
            Application.Current.Properties["SYSTEMMODE"] = SystemMode.Online;

            //Show the login window
            var loginWindow = new LoginWindow();
            // The login view is selected on the window and the same mode is set again on its view
            // model.
            loginWindow.SetView(LoginMode.Login);
            var viewModel = loginWindow.DataContext as LoginWindowViewModel;
            viewModel.CurrentLoginMode = LoginMode.Login;
            loginWindow.Show();

            // The passed window is closed only after the login window is shown, so a null window
            // throws here with the login window already open.
            window.Close();
        }

        public RelayCommand<Window> ForgotEmailCommand
        {
            get { return _forgotEmail; }
            set
            {
                if (_forgotEmail == value) return;
                _forgotEmail = value;
                RaisePropertyChanged("ForgotEmailCommand");
            }
        }

        public void ForgotEmail_Execute(Window window)
        {
            // InstallerVisibility is Visible only after the Role setter saw Administrator, so this
            // serves as the role check.
            if(InstallerVisibility == Visibility.Visible)
            {
                InstallerForgotEmail(window);
            }
            else
            {
                // Looks up the installer address for the facility held in ManagerFacility and
                // substitutes it into the manager help text; the replacement changes nothing
                // unless the resource text contains that exact placeholder.
                var admin = IxvadorService.GetInstallerEmail(ManagerFacility);
                var sourceMessage = Resources.ForgotEmailManagerHelp;
                var replacedMessage = sourceMessage.Replace("administrator.name@email.com", admin);
                // Message is rebuilt from the resource on each run, so repeated clicks do not
                // stack replacements.
                Message = replacedMessage;
            }
        }

        #endregion

        #region Constructor

        public ForgotEmailViewModel(IIxvadorService ixvadorService) : base(ixvadorService)
        {
            // Fills the role choices with the names of every NewRoles value, in the enum's
            // declared order.
            RoleList = Enum.GetValues(typeof(NewRoles)).Cast<object>().Select(role => role.ToString()).ToList();

            //Set Initial values
            Message = "Choose the User type";

            //Wire Up Commands
            ShowLoginCommand = new RelayCommand<Window>(ShowLogin_Execute);
            ForgotEmailCommand = new RelayCommand<Window>(ForgotEmail_Execute);

            // Both panels stay hidden until a Role is chosen, so ForgotEmail_Execute takes the
            // manager branch if it runs before any choice.
            InstallerVisibility = Visibility.Hidden;
            ManagerVisibility = Visibility.Hidden;
            // Starts with an empty Facility whose Address is already non-null, so
            // ManagerFacility.Address can be read before the user fills anything in.
            ManagerFacility = new Facility {Address = new FacilityAddress()};
        }

        #endregion

        #region Helpers

        private void InstallerForgotEmail(Window window)
        {
            // Checks run in a fixed order and stop at the first failure with its message: both
            // passwords present, then equal, then a parsable installer code.
            if (string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(ConfirmPassword))
            {
                Message = "Password and Confirm Password are required.";
                return;
            }

            if (Password != ConfirmPassword)
            {
                Message = "Password and Confirm Password must match.";
                return;
            }

            //Validate the unique code and reset the installer info and recieve error messages, if any
            Guid uCode;
            // A null, empty or malformed InstallerCode fails TryParse and stops here before the
            // service is called.
            if (!Guid.TryParse(InstallerCode, out uCode))
            {
                Message = "A valid Installer Code is required.";
                return;
            }
            var errorMessages = IxvadorService.ResetInstaller(Email, Password, ConfirmPassword, uCode);
            // Uses the result directly when it is already a list and otherwise materialises it
            // once, so Any and the loop do not enumerate the service result twice.
            var errors = errorMessages as IList<string> ?? errorMessages.ToList();
            if (errors.Any())
            {
                // Each error ends with a newline; errors "E1" and "E2" give Message "E1", newline,
                // "E2", newline, using the platform newline.
                Message = string.Empty;
                foreach (var errorMessage in errors)
                {
                    Message += errorMessage + Environment.NewLine;
                }
                return;
            }

            // On success the window goes back to login, which also sets the system mode to Online.
            ShowLogin_Execute(window);
        }

        #endregion
    }
}
