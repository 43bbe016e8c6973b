/*
 * Drives the stand-alone login window in one of two modes. In SetOfflinePassword mode, Login
 * validates the entered and confirmed password and writes the offline system mode and password
 * settings to the local SQLite store. It then opens an offline session and broadcasts a successful
 * LoginMessage. In Login mode it compares the SHA-1 hash of the entered password with the stored
 * one before opening the session. During construction Init reads the same local settings to choose
 * the welcome text and whether a password is required.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MileNo.Views;
using System.Windows;
using System;
using System.Windows.Input;
using MileNo.Enums;
using GarveVik.Helpers;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Messages;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using MileNoCom;
using RalviTo.LocalData;
using Application = System.Windows.Application;
using UserControl = System.Windows.Controls.UserControl;
using RalviTo.Utilities;
using RalviTo.Model;
using GarveVik.Enums;

namespace MileNo.ViewModels
{
  public class OfflineModeWindowViewModel : ViewModelBaseOverride
  {
    private string _message;
    private RelayCommand<Window> _cancelCommand;
    private RelayCommand<Window> _loginCommand;
    /// <summary>
    /// Defaults to Login; IsLoginMode and IsSettingOfflinePassword are both computed from it.
    /// </summary>
    private LoginMode _loginMode = LoginMode.Login;

    public OfflineModeWindowViewModel()
    {
      DoNotSendViewModelPropertyChanged = true;
      CancelCommand = new RelayCommand<Window>(CancelCommand_Execute, CancelCommand_CanExecute);
      LoginCommand = new RelayCommand<Window>(LoginCommand_Execute, LoginCommand_CanExecute);

      // Commands are created first, then Init reads the local settings, so Message and IsRequired
      // are already set when construction finishes.
      Init();
    }

#region Properties and Commands
    public RelayCommand<Window> CancelCommand
    {
      get
      {
        return _cancelCommand;
      }
      set
      {
        if (_cancelCommand == value)
          return;

        _cancelCommand = value;
        RaisePropertyChanged("CancelCommand");
      }
    }

    public RelayCommand<Window> LoginCommand
    {
      get
      {
        return _loginCommand;
      }
      set
      {
        if (_loginCommand == value)
          return;

        _loginCommand = value;
        RaisePropertyChanged("LoginCommand");
      }
    }

    private bool CancelCommand_CanExecute(Window w)
    {
      return true;
    }

    private void CancelCommand_Execute(Window w)
    {
      // Expects the application property CHANGINGMODE to hold a bool; while a password is being
      // set outside a mode change, cancelling returns to the first-run window, and in every other
      // case it shuts the application down.
      if (CurrentLoginMode == LoginMode.SetOfflinePassword && !(bool)Application.Current.Properties["CHANGINGMODE"])
      {
        var firstRunWindow = new FirstRunWindow();
        firstRunWindow.Show();
        w.Close();
      }
      else
        Application.Current.Shutdown();
    }

    private bool LoginCommand_CanExecute(Window w)
    {
      return true;
    }

    public bool IsSettingOfflinePassword
    {
      get
      {
        return _loginMode == LoginMode.SetOfflinePassword;
      }
    }

    public void Login(Window w)
    {
      if (_loginMode == LoginMode.SetOfflinePassword)
      {
        //validate
        if (string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(ConfirmPassword))
          Message = "Stand-Alone Password and Re-enter Password are required.";
        else if (Password != ConfirmPassword)
          Message = "Stand-Alone Password and Re-enter Password must match.";
        else if ((int)MileNo.Helpers.PasswordStrengthHelper.CheckStrength(Password) < 4)
          Message = "Passwords must be at least 6 characters long, contain at least one number, an upper case character and a lower case character.";
        else
        {//set handshake to localdata
          using (var _LocalData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
          {
            _LocalData.SetSystemSetting(new SystemSetting { Key = "SYSTEMMODE", Value = SystemMode.Offline.ToString() });
            // Settings are stored as strings, so IsRequired is written as "True" or "False", the
            // same text the login branch and SetIsRequired compare with.
            _LocalData.SetSystemSetting(new SystemSetting { Key = "OfflinePasswordRequired", Value = IsRequired.ToString() });

            var offlinePassword = string.Empty;

            // The hash is stored only when a password is required; otherwise offlinePassword stays
            // empty for the session call.
            if (IsRequired)
            {
              offlinePassword = HashingHelper.GetSHA1Hash(Password);
              _LocalData.SetSystemSetting(new SystemSetting { Key = "OfflinePassword", Value = offlinePassword });
            }

            MileNo.Helpers.OAuth.SetOfflineSession(offlinePassword);
          }

          // The in-memory mode is set only after the local store is closed, and before the success
          // message goes out.
          Application.Current.Properties["SYSTEMMODE"] = SystemMode.Offline;

          Messenger.Default.Send<LoginMessage>(new LoginMessage("Successful"));
        }
      }
      else
      {
        using (var _LocalData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
        {
          var passwordRequired = _LocalData.GetSystemSetting("OfflinePasswordRequired");
          // Only the exact text "True" enables the password check; any other stored value leads to
          // the error message below.
          if (passwordRequired == true.ToString())
          {
            var offlinePassword = _LocalData.GetSystemSetting("OfflinePassword");
            // The entered password is hashed the same way as in the setup branch, so the two
            // hashes can be compared as strings.
            var encoded = HashingHelper.GetSHA1Hash(Password);

            if (offlinePassword != encoded)
            {
              Message = "Incorrect Password";
              return;
            }

            // The session receives the hash, matching what the setup branch passes.
            MileNo.Helpers.OAuth.SetOfflineSession(encoded);

            Messenger.Default.Send(new LoginMessage("Successful"));
          }
          else
            Message = "Invalid Operation: Stand-Alone Password is not required, but Stand-Alone Mode window is displayed.";
        }
      }
    }

    private void LoginCommand_Execute(Window w)
    {
      Login(w);
    }

    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        if (string.Equals(_message, value))
          return;

        _message = value;
        RaisePropertyChanged("Message");
      }
    }
#endregion

    private void Init()
    {     
      SetWelcomeMessage();

      SetIsRequired();
    }

    #region Welcome & Confirmation Messages
    private void SetWelcomeMessage()
    {
      using (LocalData _LocalData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
      {
        string passwordRequired = _LocalData.GetSystemSetting("OfflinePasswordRequired");
        // Any stored value, "True" or "False", selects the two-line password message; a missing
        // setting selects the three-line welcome text.
        if (!string.IsNullOrEmpty(passwordRequired))
        {
          Message = MileNo.Properties.Resources.Label_OfflinePasswordMessageLine1 + Environment.NewLine + Environment.NewLine;
          Message += MileNo.Properties.Resources.Label_OfflinePasswordMessageLine2 + Environment.NewLine + Environment.NewLine;
        }
        else
        {
          Message = MileNo.Properties.Resources.Label_WelcomeOfflineMessageLine1 + Environment.NewLine + Environment.NewLine;
          Message += MileNo.Properties.Resources.Label_WelcomeOfflineMessageLine2 + Environment.NewLine + Environment.NewLine;
          Message += MileNo.Properties.Resources.Label_WelcomeOfflineMessageLine3 + Environment.NewLine + Environment.NewLine;
        }
      }
    }

    /// <summary>
    /// Only ever sets IsRequired to true; when the setting is not "True" the property keeps its
    /// default false.
    /// </summary>
    private void SetIsRequired()
    {
      using (LocalData _LocalData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
      {
        var passwordRequired = _LocalData.GetSystemSetting("OfflinePasswordRequired");

        if (passwordRequired == true.ToString())
        {
          IsRequired = true;
        }
      }
    }
    #endregion
    private string _password;
    /// <summary>
    /// Holds the plain text typed in; Login hashes it before comparing or storing it.
    /// </summary>
    public string Password
    {
      get
      {
        return _password;
      }
      set
      {
        if (string.Equals(_password, value))
          return;

        _password = value;
        RaisePropertyChanged("Password");
      }
    }
    private string _confirmPassword;
    public string ConfirmPassword
    {
      get
      {
        return _confirmPassword;
      }
      set
      {
        if (string.Equals(_confirmPassword, value))
          return;

        _confirmPassword = value;
        RaisePropertyChanged("ConfirmPassword");
      }
    }
    private bool _isRequired;
    public bool IsRequired
    {
      get { return _isRequired; }
      set
      {
        if (_isRequired == value)
          return;

        _isRequired = value;
        RaisePropertyChanged("IsRequired");
      }
    }

    public bool IsLoginMode
    {
      get
      {
        return _loginMode == LoginMode.Login;
      }
    }
    private ObservableCollection<string> _errors;
    public ObservableCollection<string> Errors
    {
      get
      {
        return _errors;
      }
      set
      {
        if (_errors == value)
          return;

        _errors = value;
        RaisePropertyChanged("Errors");
      }
    }

    /// <summary>
    /// Setting the mode also raises IsSettingOfflinePassword and IsLoginMode, because both are
    /// computed from _loginMode rather than stored.
    /// </summary>
    public LoginMode CurrentLoginMode
    {
      get
      {
        return _loginMode;
      }
      set
      {
        if (_loginMode == value)
          return;

        _loginMode = value;
        RaisePropertyChanged("IsSettingOfflinePassword");
        RaisePropertyChanged("CurrentLoginMode");
        RaisePropertyChanged("IsLoginMode");
      }
    }
  }
}
