/*
 * Shows itself only while its DataContext is a SystemControlViewModel. The drop-down asks that
 * view model to refresh its connection sets each time it opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using MileNo.ViewModels.Controls;

namespace MileNo.Views.Controls
{
    public partial class SystemControl : UserControl
    {
        #region Constructors

        public SystemControl()
        {
            InitializeComponent();
            DataContextChanged += SystemControl_DataContextChanged;
        }

        void SystemControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hidden, not Collapsed, so the control keeps its layout space.
            var vm = DataContext as SystemControlViewModel;
            if (vm == null)
                Visibility = Visibility.Hidden;
            else Visibility = Visibility.Visible;
        }

        #endregion

        private void ComboBox_OnDropDownOpened(object sender, EventArgs e)
        {
            var vm = DataContext as SystemControlViewModel;
            // Assumes a SystemControlViewModel context; otherwise vm is null here.
            vm.RefreshConnectionSets_Execute();
        }
    }
}
