/*
 * Code-behind for a password reset view that copies both password boxes into its view model on
 * click.
 */
using System.Windows;
using MileNo.ViewModels;

namespace MileNo.Views
{
    /// <summary>
    /// Interaction logic for ResetPassword.xaml
    /// </summary>
    public partial class ResetPassword
    {
        public ResetPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PasswordBox.Password is not a dependency property, so the values are pushed by hand
        /// here; with no DataContext nothing is copied.
        /// </summary>
        private void RegistgerClick(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                ((ResetPasswordViewModel)DataContext).NewPassword = NewPassword.Password;
                ((ResetPasswordViewModel)DataContext).ConfirmNewPassword = ConfirmNewPassword.Password;
            }
        }
    }
}
