/*
 * Offline-mode login window that pushes its two PasswordBox values into the view model on Enter or
 * on the login button. SetView switches between plain login and setting an offline password. It
 * listens on the default messenger for a LoginMessage, which opens MainWindow and closes this
 * window. The registration is removed on Closed, so a closed window keeps no messenger handler.
 * The window can also be dragged with the left mouse button.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Enums;
using MileNo.Messages;
using MileNo.ViewModels;

namespace MileNo.Views
{
    /// <summary>
    /// Lógica de interacción para OfflineModeWindow.xaml
    /// </summary>
    public partial class OfflineModeWindow
    {
        /// <summary>
        /// Current mode: it starts as Login and only SetView changes it afterwards.
        /// </summary>
        public LoginMode Action { get; set; }

        public OfflineModeWindow()
        {
            InitializeComponent();
            Messenger.Default.Register<LoginMessage>(this, LoginMessageReceived);

            this.MouseDown += new MouseButtonEventHandler(Window_MouseDown);
            Closed += LoginWindow_Closed;

            Action = LoginMode.Login;
        }

        private void OnKeyDownHandler(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Hard cast: throws if DataContext is not an OfflineModeWindowViewModel. The
                // passwords are copied before Login runs so that it sees the current input.
                OfflineModeWindowViewModel vm = (OfflineModeWindowViewModel)this.DataContext;
                vm.Password = Password1.Password;
                vm.ConfirmPassword = Password2.Password;
                vm.Login(this);
            }
        }

        private void LoginWindow_Closed(object sender, EventArgs e)
        {
            // Pairs with the registration in the constructor.
            Messenger.Default.Unregister<LoginMessage>(this, LoginMessageReceived);
        }

        private void LoginMessageReceived(LoginMessage msg)
        {
            // Any LoginMessage on the default messenger, whatever its content, opens the main
            // window and closes this one.
            var win = new MainWindow();
            win.Show();
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void LoginClick(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                ((OfflineModeWindowViewModel)DataContext).Password = Password1.Password;
                ((OfflineModeWindowViewModel)DataContext).ConfirmPassword = Password2.Password;
            }
        }
        public override void EndInit()
        {
            base.EndInit();

            // The password boxes are pre-filled from the view model only when the DataContext is a
            // LoginWindowViewModel and a debugger is attached; otherwise this step does nothing.
            var vm = this.DataContext as LoginWindowViewModel;
            if (vm != null)
            {
                if (Debugger.IsAttached)
                {
                    Password1.Password = vm.Password;
                    Password2.Password = vm.ConfirmPassword;
                }
            }
        }

        public void SetView(LoginMode action)
        {
            // Any mode other than Login counts as SetOfflinePassword, which shows the confirm box
            // and separator. Hidden, unlike Collapsed, keeps their layout space.
            if (action == LoginMode.Login)
            {
                Password2.Visibility = Visibility.Hidden;
                BottomSeparator.Visibility = Visibility.Hidden;
                Action = LoginMode.Login;
            }
            else
            {
                Password2.Visibility = Visibility.Visible;
                BottomSeparator.Visibility = Visibility.Visible;
                Action = LoginMode.SetOfflinePassword;
            }
        }
    }
}
