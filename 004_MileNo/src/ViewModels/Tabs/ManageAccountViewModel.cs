/*
 * Backs the account settings tab. It shows the email, a version line with the build date and an
 * administrator code, and lets the user change credentials or delete the account. The constructor
 * reads the session user name and the system mode from application properties, and that mode
 * splits later steps into an offline path and an online path. Activate loads the password
 * requirement when offline or the administrator code when online. Save broadcasts a message so the
 * password fields get filled, then runs the same validation and save as the save command,
 * reporting through message boxes and Errors.
 */
namespace MileNo.ViewModels.Tabs
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using System.Windows;
	using GalaSoft.MvvmLight.CommandWpf;
	using GalaSoft.MvvmLight.Messaging;
	using Helpers;
	using Messages;
	using CommonServiceLocator;
	using Properties;
	using GarveVik;
	using GarveVik.Enums;
	using GarveVik.Helpers;
	using GarveVik.Services.Interfaces;
	using BrimeMex.Models;
	using BrimeMex.Models.APIResults;

	public class ManageAccountViewModel : BaseTabViewModel
	{
		public ManageAccountViewModel(IIxvadorService ixvadorService) : base(Resources.Tab_Account, ixvadorService, false, false)
		{
			ShowTab = false;
			DeleteCommand = new RelayCommand(DeleteCommand_Execute, DeleteCommand_CanExecute);
			SaveCommand = new RelayCommand(SaveCommand_Execute, SaveCommand_CanExecute);
			CancelCommand = new RelayCommand(CancelCommand_Execute, CancelCommand_CanExecute);
			EmailAddress = SessionValues.UserName;
			// The unboxing cast expects "SYSTEMMODE" to hold a SystemMode value before this view
			// model is created.
			SystemMode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];
		}

		public ManageAccountViewModel CurrentTabViewModel
		{
			get { return this; }
		}

		public string Version
		{
			get
			{
				//shows the file version together with the build date
				Assembly assembly = Assembly.GetExecutingAssembly();
				FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);
				// Only the date part of the linker timestamp is appended, in local time.
				return "Software Version: " + fileVersion.FileVersion + " " + RetrieveLinkerTimestamp().ToShortDateString();
			}
		}

		/// <summary>
		/// Reads the first 2048 bytes of the calling assembly's file and takes the build time from
		/// its PE header. The 32-bit value at offset 60 gives where the PE header starts, and the
		/// linker timestamp sits 8 bytes past that, after the 4-byte signature, the 2-byte machine
		/// field and the 2-byte section count. For example, a header start of 128 means the
		/// timestamp is read from bytes 136 to 139.
		/// </summary>
		private DateTime RetrieveLinkerTimestamp()
		{
			string filePath = Assembly.GetCallingAssembly().Location;
			const int cPeHeaderOffset = 60;
			const int cLinkerTimestampOffset = 8;
			var b = new byte[2048];
			Stream s = null;

			try
			{
				s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
				s.Read(b, 0, 2048);
			}
			finally
			{
				// The finally block closes the stream even if Read throws, and parsing runs only
				// after the read returns.
				if (s != null)
				{
					s.Close();
				}
			}

			var i = BitConverter.ToInt32(b, cPeHeaderOffset);
			var secondsSince1970 = BitConverter.ToInt32(b, i + cLinkerTimestampOffset);
			// The stored value counts seconds from the Unix epoch in UTC, so it is added to that
			// epoch and then converted to local time.
			var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			dt = dt.AddSeconds(secondsSince1970);
			dt = dt.ToLocalTime();
			return dt;
		}

		#region BindedProperties

		private bool _passwordRequired;
		private bool _passwordEnabled;
		private SystemMode _systemMode;
		/// <summary>
		/// Setting this also sets PasswordEnabled to the same value, so when offline the password
		/// fields are enabled only while a password is required.
		/// </summary>
		public bool PasswordRequired
		{
			get { return _passwordRequired; }
			set
			{
				if (_passwordRequired == value)
					return;

				_passwordRequired = value;
				RaisePropertyChanged("PasswordRequired", false);
				//set the enabled flag based on required requirements (computed extended property)
				PasswordEnabled = PasswordRequired;
			}
		}

		public bool PasswordEnabled
		{
			get { return _passwordEnabled; }
			set
			{
				if (_passwordEnabled == value)
					return;

				_passwordEnabled = value;
				RaisePropertyChanged("PasswordEnabled", false);
			}
		}

		public bool IsOfflineMode
		{
			get { return SystemMode == SystemMode.Offline; }
		}

		/// <summary>
		/// Raises a notification for IsOfflineMode as well, because that property is computed from
		/// this one and has no setter of its own.
		/// </summary>
		private SystemMode SystemMode
		{
			get { return _systemMode; }
			set
			{
				if (_systemMode == value)
					return;

				_systemMode = value;
				RaisePropertyChanged("SystemMode", false);
			    RaisePropertyChanged("IsOfflineMode", false);
			}
		}



		private string _installerCode;
		public string InstallerCode
		{
			get { return _installerCode; }
			set
			{
				if (_installerCode == value) return;
				_installerCode = value;
				RaisePropertyChanged("InstallerCode", false);
			}
		}

		private string _emailAddress;
		public string EmailAddress
		{
			get { return _emailAddress; }
			set
			{
				if (_emailAddress == value)
					return;

				_emailAddress = value;
				RaisePropertyChanged("EmailAddress");
			}
		}

		#endregion

		protected override void Deactivate()
		{

		}

		/// <summary>
		/// This method is called when this tab should refresh its values.  The IsActivated boolean will
		/// be set to true while in this method, will be set to false when it is complete.
		/// </summary>
		protected override void Activate()
		{
			// Offline, the stored setting decides the requirement and, through PasswordRequired,
			// whether the fields are enabled. Online, the fields are always enabled and the code
			// is fetched only while InstallerCode is null or empty.
			if (IsOfflineMode)
			{
				var pwRequired = Convert.ToBoolean(IxvadorService.GetSystemSetting("OfflinePasswordRequired"));
				PasswordRequired = pwRequired;
			}
			else
			{
				PasswordEnabled = true;
				if (String.IsNullOrEmpty(InstallerCode))
				{
					BackUpApiResult<StringResult> codeResult = IxvadorService.GetInstallerCode(SessionValues.Token);
					if (codeResult.Success)
					{
						InstallerCode = codeResult.Result.Value;
					}
					else
					{
						// The error text goes into InstallerCode itself, making it non-empty, so
						// later activations do not fetch again. The service details go to Errors.
						InstallerCode = "Error retrieving Administrator code";
						Errors = codeResult.error + ":" + codeResult.error_description;
					}
				}
			}
		}

		/// <summary>
		/// Tells messaging to get the password from the access code or sign in form to pass also, then saves
		/// </summary>
		public override bool Save()
		{
			// Sending first lets the message's recipients fill Password and ConfirmPassword before
			// validation reads them. The result is true only when the command left Errors empty,
			// so it is false after a validation failure or a failed online reset.
			Messenger.Default.Send(new SetManageAccountPasswordMessage());
			SaveCommand.Execute(null);
			return string.IsNullOrEmpty(Errors);
		}

		public override void CancelSave()
		{
			CancelCommand.Execute(null);
		}

		#region Local Members

		private string _password;
		private string _confirmPassword;
		private bool _confirmed;

		public bool Confirmed
		{
			get { return _confirmed; }
			set
			{
				if (_confirmed == value)
					return;

				_confirmed = value;
				RaisePropertyChanged("Confirmed", false);
				// Lets bound controls re-query DeleteCommand_CanExecute, which allows deletion
				// only while Confirmed is true.
				DeleteCommand.RaiseCanExecuteChanged();
			}
		}

		public string Password
		{
			get { return _password; }
			set
			{
				if (_password == value)
					return;

				_password = value;
				RaisePropertyChanged("Password");
			}
		}

		public string ConfirmPassword
		{
			get { return _confirmPassword; }
			set
			{
				if (_confirmPassword == value)
					return;

				_confirmPassword = value;
				RaisePropertyChanged("ConfirmPassword");
			}
		}

		public RelayCommand DeleteCommand { get; set; }
		public RelayCommand SaveCommand { get; set; }
		public RelayCommand CancelCommand { get; set; }

		private bool DeleteCommand_CanExecute()
		{
			return Confirmed;
		}

		private void DeleteCommand_Execute()
		{
			MessageBoxResult result = MessageBox.Show(Resources.DeleteAccountWarining, "Delete Warning", MessageBoxButton.OKCancel);
			// On OK, the account is removed through the service with the session token and the
			// application shuts down. Any other result leaves everything unchanged.
			if (result == MessageBoxResult.OK)
			{
				//tell ixvador to remove customers settings and account
				IxvadorService.DeleteInstaller(SessionValues.Token);

				// Shutdown the application
				Application.Current.Shutdown();
			}
		}

		private void SaveCommand_Execute()
		{
			Errors = String.Empty;
			// validateOffline is true only when offline with no password required, and in that
			// case the password checks are skipped. Online it is always false.
			bool validateOffline = IsOfflineMode && !PasswordRequired; 
			if (!validateOffline)//required online or required offline
			{
				// Each failing check assigns Errors instead of appending to it, so the box shows
				// only the message of the last check, in this order, that failed.
				if (String.IsNullOrEmpty(Password))
				{
					Errors = "Password is required";
				}
				if (String.IsNullOrEmpty(ConfirmPassword))
				{
					Errors = "Confirm Password is required";
				}
			}

			if (!IsOfflineMode)
			{
				if (String.IsNullOrEmpty(EmailAddress))
				{
					Errors = "Email Address is required";
				}
			}

			if (!validateOffline && Password != ConfirmPassword)
			{
				Errors = "Password and Confirm Password must match exactly.";
			}
			if (!validateOffline && PasswordStrengthHelper.CheckStrength(Password) < Enums.PasswordScore.Strong)
			{
				Errors = "Passwords must be at least 6 characters long, contain at least one number, an upper case character and a lower case character.";
			}

			if (!String.IsNullOrEmpty(Errors))
			{
				MessageBox.Show(Errors);
				return;
			}

			// Offline, settings are stored with a SHA-1 hash of Password. Online, the new username
			// and password are sent to the service with the session token.
			bool canSave = false;
			if (IsOfflineMode)
			{
				OAuth.SaveOfflineSettings(PasswordRequired, HashingHelper.GetSHA1Hash(Password));
				canSave = true;
			}
			else
			{
				var result = IxvadorService.ResetUsernamePassword(
					new ResetUsernamePasswordBindingModel
						{
							NewPassword = Password,
							ConfirmPassword = ConfirmPassword,
							NewUsername = EmailAddress
						}, SessionValues.Token);

				if (result.Success)
				{
					canSave = true;
				}
				else
				{
					// SetErrors fills Errors from the failed result, which also makes Save return
					// false.
					SetErrors(result);
					MessageBox.Show(Errors);
				}
			}

			if (canSave)
			{
				// Only the online path can change the email, so only then are the main window's
				// user name and the session user name updated to match.
				if (!IsOfflineMode)
				{
					ServiceLocator.Current.GetInstance<MainWindowViewModel>().UserName = EmailAddress;
					SessionValues.UserName = EmailAddress;
				}
				Errors = string.Empty;
				// Clearing CurrentTabIsDirty on the main window view model marks the tab as having
				// no unsaved changes.
				ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
				MessageBox.Show("Save completed successfully");
			}
		}

		private bool SaveCommand_CanExecute()
		{
			return true;
		}

		/// <summary>
		/// Discards any unsaved changes.
		/// </summary>
		private void CancelCommand_Execute()
		{
			// Restores the email from the session. Password and ConfirmPassword keep whatever was
			// typed.
			EmailAddress = SessionValues.UserName;
			Errors = string.Empty;
			ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
		}

		private bool CancelCommand_CanExecute()
		{
			return true;
		}

		#endregion
	}
}
