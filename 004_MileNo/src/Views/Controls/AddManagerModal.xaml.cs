using System;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Messages;
using MileNo.ViewModels.Tabs;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Add-manager panel shown over the FacilityManagerView list. The email is bound to the view
    /// model; the passwords are copied into it on Save, as PasswordBox.Password cannot be bound.
    /// </summary>
    public partial class AddManagerModal : UserControl
    {
        private UIElement _parent;

        public event EventHandler<SaveManagerClickedEventArgs> SaveClicked;

        #region Constructors

        public AddManagerModal()
        {
            InitializeComponent();
            Visibility = Visibility.Collapsed;
            // The tab's unsaved-changes Save (FacilityManagerViewModel.Save) asks through this
            // message; registered only while the view is shown.
            Loaded += (s, e) => Messenger.Default.Register<RaiseSaveManagerClickedMessage>(this, SaveManagerClicked);
            Unloaded += (s, e) => Messenger.Default.Unregister<RaiseSaveManagerClickedMessage>(this, SaveManagerClicked);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The element disabled while the panel is shown.
        /// </summary>
        public void SetParent(UIElement parent)
        {
            _parent = parent;
        }

        public void ShowHandlerDialog()
        {
            Visibility = Visibility.Visible;
            if (_parent != null)
                _parent.IsEnabled = false;
            EmailAddress.Focus();
        }

        public void ClearValues()
        {
            EmailAddress.Text = string.Empty;
            Password.Password = string.Empty;
            ConfirmPassword.Password = string.Empty;
        }

        private void HideHandlerDialog()
        {
            Visibility = Visibility.Collapsed;
            if (_parent != null)
                _parent.IsEnabled = true;
        }

        /// <summary>
        /// Hides the panel and raises SaveClicked; the handler shows it again when the save fails.
        /// </summary>
        private bool RaiseSave()
        {
            var vm = DataContext as FacilityManagerViewModel;
            if (vm != null)
            {
                vm.Password = Password.Password;
                vm.ConfirmPassword = ConfirmPassword.Password;
            }
            HideHandlerDialog();
            var args = new SaveManagerClickedEventArgs();
            if (SaveClicked != null)
                SaveClicked(this, args);
            return args.SaveSucceeded;
        }

        private void SaveManagerClicked(RaiseSaveManagerClickedMessage msg)
        {
            // Nothing is pending unless the panel is open.
            msg.SaveSucceeded = Visibility != Visibility.Visible || RaiseSave();
        }

        private void Save_OnClick(object sender, RoutedEventArgs e)
        {
            RaiseSave();
        }

        private void Cancel_OnClick(object sender, RoutedEventArgs e)
        {
            ClearValues();
            HideHandlerDialog();
        }

        #endregion
    }
}
