/*
 * First-run window that can be dragged with the left mouse button and shows a group label with the
 * current year. When the app-wide CHANGINGMODE flag is set, it hides itself and switches the
 * system mode without user input, by running the opposite mode's command on a new
 * FirstRunWindowViewModel.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GarveVik.Enums;
using MileNo.ViewModels;
using MileNo.Properties;

namespace MileNo.Views
{
    /// <summary>
    /// Lógica de interacción para FirstRunWindow.xaml
    /// </summary>
    public partial class FirstRunWindow
    {
        public FirstRunWindow()
        {
            InitializeComponent();

            this.MouseDown += Window_MouseDown;

            // The label is the resource text, a space, then the current four-digit year.
            JallelorGroupLabel.Content = Properties.Resources.Label_JallelorGroup + " " + DateTime.Now.Year;

            RunSilentSwitchMode();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void RunSilentSwitchMode()
        {
            // Unboxing cast: it throws if the CHANGINGMODE entry is missing or is not a bool, so
            // the application must set it before this window is built.
            if ((bool)App.Current.Properties["CHANGINGMODE"])
            {
                this.Hide();
                var vm = new FirstRunWindowViewModel();
                // The SYSTEMMODE entry's text must match a SystemMode name; Enum.Parse throws on
                // any other name.
                var mode = (SystemMode)Enum.Parse(typeof(SystemMode), App.Current.Properties["SYSTEMMODE"].ToString());

                // The current mode Online switches to offline, and any other mode switches to
                // online. The window itself is passed as the command parameter.
                if (mode == SystemMode.Online)
                {
                    vm.OfflineCommand.Execute(this);
                }
                else
                {
                    vm.OnlineCommand.Execute(this);
                }

            }

        }

    }
}
