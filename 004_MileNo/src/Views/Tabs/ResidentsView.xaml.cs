/*
 * Code-behind for the residents tab that adjusts its list and combo box when an
 * UpdateControlLayoutsMessage names ResidentsViewModel. It registers on construction and
 * unregisters on unload so the messenger stops calling it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Messages;
using MileNo.ViewModels.Tabs;
using MileNo.Views.Controls;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for ResidentsView.xaml
    /// </summary>
    public partial class ResidentsView
    {
        public ResidentsView()
        {
            InitializeComponent();
            Messenger.Default.Register<UpdateControlLayoutsMessage>(this, UpdateControlLayouts);
            Unloaded += ResidentsView_Unloaded;
        }

        private void ResidentsView_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister<UpdateControlLayoutsMessage>(this, UpdateControlLayouts);
            Unloaded -= ResidentsView_Unloaded;
        }

        private void UpdateControlLayouts(UpdateControlLayoutsMessage msg)
        {
            // Matches the exact type, so messages naming other view models or subclasses are
            // ignored. An int payload such as 3 selects the fourth row; any other payload only
            // re-lays out the single/multiple combo box.
            if (typeof(ResidentsViewModel) == msg.ViewModel.GetType())
            {
                if (msg.InfoForUpdate is int)
                {
                    ResidentsListView.SelectedIndex = (int) msg.InfoForUpdate;
                    ResidentsListView.UpdateLayout();
                }
                else
                {
                    SingleOrMultipleComboBox.UpdateLayout();
                }
            }
        }
    }
}
