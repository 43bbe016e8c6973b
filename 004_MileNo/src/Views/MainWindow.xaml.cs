/*
 * Hosts the main shell and takes its orders from view models through the default MVVM Light
 * messenger, so view models never need a reference to this window. The constructor registers
 * handlers for dialogs, tab switches, dirty tracking and layout refreshes. On load it may queue a
 * splash dialog, which is itself sent as a ShowDialogWindowOnMainWindowMessage and so comes back
 * into ShowDialogWindow here. It then asks the view model to check for a more recent facility
 * backup. Closing the window cleans up the view model locator.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarveVik.Enums;
using MileNo.Enums;
using MileNo.Messages;
using MileNo.ViewModels;
using MileNo.ViewModels.Dialogs;
using MileNo.ViewModels.Tabs;
using MileNo.Views.Dialogs;
// ReSharper disable ImplicitlyCapturedClosure

namespace MileNo.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public bool CancelTabNavigation { get; set; }

        public MainWindow()
        {
            InitializeComponent();
            // Makes this instance the application's main window, since it is created after the
            // login window and takes over from it.
            Application.Current.MainWindow = this;
            // Each handler is registered with this instance as recipient, so any message of these
            // types sent through Messenger.Default reaches it.
            Messenger.Default.Register<ShowDialogWindowOnMainWindowMessage>(this, ShowDialogWindow);
            Messenger.Default.Register<ViewModelPropertyChangedMessage>(this, ViewModelPropertyChanged);
            Messenger.Default.Register<SetTabItemsCurrentTabMessage>(this, SetTabItemsCurrentTab);
            Messenger.Default.Register<UpdateControlLayoutsMessage>(this, UpdateControlLayouts);

            MouseDown += MainWindow_MouseDown;

            Closing +=
                (s, e) => { ViewModelLocator.Cleanup(); };
            Loaded += MainWindow_Loaded;
        }

        private void UpdateControlLayouts(UpdateControlLayoutsMessage msg)
        {
            var type = msg.ViewModel.GetType();
            // Compares exact runtime types, so a view model derived from either of these types
            // would not trigger the refresh.
            if (typeof (MainWindowViewModel) == type
                || typeof (FacilityViewModel) == type)
            {
                FacilityComboBox.UpdateLayout();
                AccessSystemComboBox.UpdateLayout();
            }
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var sessionValues = ServiceLocator.Current.GetInstance<SessionValues>();
            // Mode is read from the application properties under SYSTEMMODE and compared against
            // SystemMode.Offline by its string form.
            var mode = System.Windows.Application.Current.Properties["SYSTEMMODE"];
            // Show splash screen if user is a manager else if the system mode is offline.
            if (sessionValues.ShowSplashScreen && (sessionValues.Roles.Any(r => r == Roles.Manager) || 
                mode.ToString() == SystemMode.Offline.ToString()))
            {
                // Queuing at Background priority lets the window finish loading and rendering
                // before the modal splash dialog blocks on ShowDialog.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                    {
                        var dialog = new Dialogs.SplashScreen();
                        var vm = new SplashScreenViewModel();
                        dialog.DataContext = vm;
                        if (mode.ToString() == SystemMode.Offline.ToString())
                        {
                            vm.Message = Properties.Resources.ResourceManager.GetString("SplashScreenTxtOffline");
                        }
                        else
                        {
                            vm.Message = Properties.Resources.ResourceManager.GetString("SplashScreenTxtOnline");
                        }
                        // Sending the dialog as a message routes it through ShowDialogWindow in
                        // this same window, which sets the owner and shows the loading overlay
                        // around it.
                        var msg = new ShowDialogWindowOnMainWindowMessage(dialog);
                        Messenger.Default.Send(msg);
                    }));
            }
            var mainVm = DataContext as MainWindowViewModel;
            // Runs before the splash appears, because the splash is only queued on the dispatcher
            // at this point.
            mainVm.CheckReplaceFacilityWithMostRecentBackup();
        }

        /// <summary>
        /// Provides a click-and-drag function which allows the user to move the window around
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed && e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        private void ShowDialogWindow(ShowDialogWindowOnMainWindowMessage msg)
        {
            // current MainWindow is viewmodel's parent
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Show, false));
            msg.Dialog.Owner = this;
            // ShowDialog blocks until the dialog closes, so the overlay stays up for the dialog's
            // whole lifetime and is hidden only afterwards.
            msg.Dialog.ShowDialog();
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide, false));
        }

        /// <summary>
        /// Occurs when a view model property has changed
        /// </summary>
        /// <param name="msg"></param>
        private void ViewModelPropertyChanged(ViewModelPropertyChangedMessage msg)
        {
            var vm = DataContext as MainWindowViewModel;
            if (vm != null)
            {
                // Changes are charged to whichever tab is selected. A tab with
                // IgnorePropertyChanged set leaves the flag as it is, and this handler only ever
                // sets it to true.
                var currentTab = vm.SelectedTab;
                if (currentTab != null)
                    if (!currentTab.IgnorePropertyChanged)
                        vm.CurrentTabIsDirty = true;
            }
        }

        private void SetTabItemsCurrentTab(SetTabItemsCurrentTabMessage msg)
        {
            // sets the TabControl selected items
            SidebarTabs.SelectedIndex = SidebarTabs.Items.IndexOf(msg.SetToTab);
            SidebarTabs.SelectedItem = msg.SetToTab;
            // Each toggle is checked only when the target tab's exact type matches its view model,
            // so selecting any other tab unchecks all three.
            UpdateToggleButton(AccountToggleButton, msg.SetToTab.GetType() == typeof (ManageAccountViewModel));
            UpdateToggleButton(SendToDeviceToggleButton, msg.SetToTab.GetType() == typeof (SendDataViewModel));
            UpdateToggleButton(AdvancedViewToggleButton, msg.SetToTab.GetType() == typeof (AdvancedViewViewModel));
        }

        /// <summary>
        /// Updates the togglebuttons in the MainWindow to be what they should be according to the selected tab
        /// </summary>
        private void UpdateToggleButton(ToggleButton toggleButton, bool setChecked)
        {
            toggleButton.IsChecked = setChecked;
            toggleButton.UpdateLayout();
        }
    }
}
