/*
 * Code-behind for the account tab. The two password boxes' values are copied into
 * ManageAccountViewModel on save or when a SetManageAccountPasswordMessage arrives, and every edit
 * marks the main window's current tab dirty. Changing mode starts a new process with the
 * change-mode argument, which App.OnStartup reads to show the first-run window, and then shuts
 * this one down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarveVik.Enums;
using MileNo.Messages;
using MileNo.ViewModels;
using MileNo.ViewModels.Tabs;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for ManageAccount.xaml
    /// </summary>
    public partial class ManageAccount
    {
        private MainWindowViewModel mainWindowViewModel;
        public ManageAccount()
        {
            InitializeComponent();
            mainWindowViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            Messenger.Default.Register<SetManageAccountPasswordMessage>(this, SetManageAccountPassword);
            Password1.PasswordChanged += Password1_PasswordChanged;
            Password2.PasswordChanged += Password2_PasswordChanged;
            Unloaded += ManageAccount_Unloaded;
        }

        /// <summary>
        /// Nulling the main view model turns the dirty-flag handlers into no-ops after unload; the
        /// handler removes itself so it runs once.
        /// </summary>
        private void ManageAccount_Unloaded(object sender, RoutedEventArgs e)
        {
            mainWindowViewModel = null;
            Messenger.Default.Unregister<SetManageAccountPasswordMessage>(this, SetManageAccountPassword);
            Unloaded -= ManageAccount_Unloaded;
        }

        private void SetManageAccountPassword(SetManageAccountPasswordMessage msg)
        {
            SetViewModelPasswordValues();
        }

        /// <summary>
        /// Does nothing when DataContext isn't a ManageAccountViewModel.
        /// </summary>
        private void SetViewModelPasswordValues()
        {
            var currVM = DataContext as ManageAccountViewModel;
            if (currVM != null)
            {
                currVM.Password = Password1.Password;
                currVM.ConfirmPassword = Password2.Password;
            }
        }

        private void Password2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (mainWindowViewModel != null)
                mainWindowViewModel.CurrentTabIsDirty = true;
        }

        private void Password1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (mainWindowViewModel != null)
                mainWindowViewModel.CurrentTabIsDirty = true;
        }

        private void CancelClicked(object sender, RoutedEventArgs e)
        {
            Password1.Password = string.Empty;
            Password2.Password = string.Empty;
            ((ManageAccountViewModel)DataContext).Password = string.Empty;
            ((ManageAccountViewModel) DataContext).ConfirmPassword = string.Empty;

            // Must run after the boxes are cleared, because assigning Password raises
            // PasswordChanged, which would set the flag back to true. The casts above require
            // DataContext to be a ManageAccountViewModel and throw otherwise.
            if (mainWindowViewModel != null)
                mainWindowViewModel.CurrentTabIsDirty = false;
        }

        private void SaveClicked(object sender, RoutedEventArgs e)
        {
            SetViewModelPasswordValues();
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            Password1.Focus();
        }

        private void ChangeModeClicked(object sender, RoutedEventArgs e)
        {
            // Needs SYSTEMMODE in Application.Properties, which App sets only when a mode is
            // stored. Online offers Stand-Alone, and every other mode offers Cloud.
            var currMode = (SystemMode)System.Enum.Parse(typeof(SystemMode), Application.Current.Properties["SYSTEMMODE"].ToString());
            var changeModeTo = (currMode == SystemMode.Online) ? "Stand-Alone" : "Cloud";

            var msg = String.Format("Are you sure you'd like to change to a {0} System?  If you select yes, you will create an account on the new system next.  Once you create this account, you can configure and/or import into your new account.  If you cancel this account creation, no changes will be made.", changeModeTo);
            var result = MessageBox.Show(msg, String.Format("Change to {0} System?", changeModeTo), MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.Yes)
            {
                // Relaunches the assembly at Application.ResourceAssembly.Location with
                // change-mode, then shuts this instance down.
                var processInfo = new ProcessStartInfo(Application.ResourceAssembly.Location)
                                      {Arguments = "change-mode"};
                Process.Start(processInfo);
                Application.Current.Shutdown();
            }
        }
    }
}
