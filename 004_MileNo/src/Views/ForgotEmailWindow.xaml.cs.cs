/*
 * Forgot-email window that copies its two PasswordBox values into the view model when the button
 * is clicked, because PasswordBox.Password cannot be data-bound.
 */
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Enums;
using MileNo.Messages;
using MileNo.ViewModels;
using MileNo.Properties;
using System.Windows.Controls;

namespace MileNo.Views
{
    /// <summary>
    /// Lógica de interacción para ForgotEmailWindow.xaml
    /// </summary>
    public partial class ForgotEmailWindow
    {
        public ForgotEmailWindow()
        {
            InitializeComponent();
        }

        private void ForgotClick(object sender, RoutedEventArgs e)
        {
            // Copies only when a DataContext exists and the installer panel is visible. A
            // DataContext of another type makes the cast throw.
            if (DataContext != null && InstallerPanel.Visibility == Visibility.Visible)
            {
                ((ForgotEmailViewModel)DataContext).Password = Password1.Password;
                ((ForgotEmailViewModel)DataContext).ConfirmPassword = Password2.Password;
            }
        }
    }
}
