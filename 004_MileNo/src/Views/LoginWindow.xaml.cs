using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using MileNo.Messages;
using MileNo.Properties;
using MileNo.ViewModels;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Enums;

namespace MileNo.Views
{
    /// <summary>
    /// LoginWindow
    /// </summary>
    public partial class LoginWindow : Window
    {
        public LoginMode Action { get; set; }

        /// <summary>
        /// initializes the login window and sets the login string
        /// </summary>
        public LoginWindow()
        {
            // Every named control used below is created by InitializeComponent, so it must run
            // first.
            InitializeComponent();

            // retrieve the current version assembly and working directory
            string assemblyDirectory = Assembly.GetExecutingAssembly().Location;
            // FileVersion comes from the file's version resource, not the assembly version
            // attribute.
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(assemblyDirectory);
            string versionNumberString = "Version: " + fileVersion.FileVersion;

            // register login event
            Messenger.Default.Register<LoginMessage>(this, LoginMessageReceived);
            MouseDown += Window_MouseDown;
            // when login window is closed, unregister from the login message
            Closed += LoginWindow_Closed;
          
            // sets the title bar date and two controls to pre-login status
            JallelorGroupLabel.Content = Properties.Resources.Label_JallelorGroup + " " +
                String.Concat(DateTime.Now.Year, "      ", versionNumberString,
                              "   ", RetrieveLinkerTimestamp().ToShortDateString());
            ChangeAction.Content = Properties.Resources.LoginActionButton;
            ActionLabel2.Content = Properties.Resources.LoginActionMessage;
            ActionLabel1.Visibility = Visibility.Hidden;
            Action = LoginMode.Login;
            // SetView also sets Action, so the window always opens in login mode.
            SetView(LoginMode.Login);
        }

        /// <summary>
        /// Method to get the build date of the current working version directory 
        /// </summary>
        /// <returns>DateTime of build</returns>
        private DateTime RetrieveLinkerTimestamp()
        {
            // Only the first 2048 bytes are read, so the PE header must start inside them for the
            // offsets below to land in the buffer.
            string filePath = Assembly.GetCallingAssembly().Location;
            Byte[] b = new Byte[2048];
            Stream s = null;

            try
            {
                s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }
            // Offset 60 (0x3C) of the DOS header holds the file offset of the PE signature.
            int i = BitConverter.ToInt32(b, 60);
            // The COFF TimeDateStamp sits 8 bytes past the signature: 4 bytes of "PE\0\0", 2 of
            // machine type and 2 of section count.
            int secondsSince1970 = BitConverter.ToInt32(b, i + 8);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The stamp counts seconds from the Unix epoch, so 86400 gives 2 Jan 1970 00:00 UTC
            // before the local-time conversion.
            dt = dt.AddSeconds(secondsSince1970);
            dt = dt.ToLocalTime();
            return dt;
        }

        /// <summary>
        /// Enter key event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Key down event</param>
        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                if (DataContext != null)
                {
                    // The cast throws unless DataContext is a LoginWindowViewModel.
                    var context = (LoginWindowViewModel) DataContext;
                    // PasswordBox.Password is not a dependency property and can't be bound, so
                    // both boxes are copied into the view model before Login runs.
                    context.Password = Password1.Password;
                    context.ConfirmPassword = Password2.Password; 
                    // Return calls Login in either mode.
                    context.Login();
                }
        }

        /// <summary>
        /// Unregisters the login message when the LoginWindow is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginWindow_Closed(object sender, EventArgs e)
        {
            // Unregistering stops a later LoginMessage from opening another MainWindow through
            // this closed window.
            Messenger.Default.Unregister<LoginMessage>(this, LoginMessageReceived);
        }

        /// <summary>
        /// Opens the main window and closes the login window as the main window takes over
        /// </summary>
        /// <param name="msg"></param>
        private void LoginMessageReceived(LoginMessage msg)
        {
            // Show comes before Close so a window stays open throughout; under WPF's default
            // shutdown mode, closing the last window ends the application.
            MainWindow mainWindow = new MainWindow();
            mainWindow.Show();
            Close();
        }

        /// <summary>
        /// mouse event to move the window on mouse move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        /// <summary>
        /// event to select both password fields, then pass the strings to the view model. This is for registration use
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistgerClick(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                // This only copies the passwords into the view model; it does not start
                // registration.
                var context = (LoginWindowViewModel) DataContext;
                context.Password = Password1.Password;
                context.ConfirmPassword = Password2.Password;
            }
        }

        /// <summary>
        /// EndInit fills in the view model's password while a debugger is attached
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            var vm = DataContext as LoginWindowViewModel;
            if (vm != null)
            {
                // The view model's password is pushed into the box only while a debugger is
                // attached; otherwise the box starts empty.
                if (Debugger.IsAttached)
                {
                    Password1.Password = vm.Password;
                }
            }
        }

        /// <summary>
        /// changes the view from registration to login
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeAction_OnClick(object sender, RoutedEventArgs e)
        {
            // SetView updates Action, so each click flips between the two modes.
            if (Action == LoginMode.Register)
                SetView(LoginMode.Login);
            else
            {
                SetView(LoginMode.Register);
            }
        }

        /// <summary>
        /// Sets the current view
        /// </summary>
        /// <param name="action"></param>
        public void SetView(LoginMode action)
        {
            // Any value other than Login shows the registration layout.
            if (action == LoginMode.Login)
            {
                Password2.Visibility = Visibility.Hidden;
                RegisterButton.Visibility = Visibility.Hidden;
                LoginButton.Visibility = Visibility.Visible;
                BottomSeparator.Visibility = Visibility.Hidden;
                ChangeAction.Content = Properties.Resources.LoginActionButton;
                ActionLabel2.Content = Properties.Resources.LoginActionMessage;
                ActionLabel1.Visibility = Visibility.Hidden;
                ForgotPassword.Visibility = Visibility.Visible;
                PrivacyAndTerms.Visibility = Visibility.Hidden;
                Action = LoginMode.Login;
            }
            else
            {
                Password2.Visibility = Visibility.Visible;
                RegisterButton.Visibility = Visibility.Visible;
                LoginButton.Visibility = Visibility.Hidden;
                BottomSeparator.Visibility = Visibility.Visible;
                ForgotPassword.Visibility = Visibility.Hidden;
                ChangeAction.Content = Properties.Resources.RegActionButton;
                ActionLabel2.Content = Properties.Resources.RegActionMessage;
                ActionLabel1.Visibility = Visibility.Visible;
                PrivacyAndTerms.Visibility = Visibility.Visible;
                Action = LoginMode.Register;
            }
        }

        private void HyperlinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            var path = Uri.UnescapeDataString(e.Uri.AbsolutePath);
            // Non-file links always open; a file link opens only if its unescaped path exists (for
            // example, %20 becomes a space). Otherwise a message box appears and the event stays
            // unhandled.
            if (!e.Uri.IsFile || System.IO.File.Exists(path))
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            else
                System.Windows.MessageBox.Show(string.Format("File {0} does not exist", path));
        }
    }
}
