/*
 * Code-behind for a send-data control: each time its connection-set drop-down opens, it asks a
 * SendDataViewModel DataContext to reload its connection sets, so the list is current when shown.
 * Any other kind of DataContext is ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MileNo.ViewModels.Tabs;
using UserControl = System.Windows.Controls.UserControl;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Interaction logic for SendData.xaml
    /// </summary>
    public partial class SendDataControl : UserControl
    {
        public SendDataControl()
        {
            InitializeComponent();
        }
        private void ConnectionSets_OnDropDownOpened(object sender, EventArgs e) {
            var vm = DataContext as SendDataViewModel;
            if (vm != null) {
                vm.RefreshConnectionSets_Execute();
            }
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
