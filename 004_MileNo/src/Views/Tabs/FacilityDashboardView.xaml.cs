/*
 * Code-behind for the facility dashboard tab that loads its XAML layout and hosts the
 * connection-set drop-down handler.
 */
using System;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for FacilityDashboardView.xaml
    /// </summary>
    public partial class FacilityDashboardView
    {
        public FacilityDashboardView()
        {
            InitializeComponent();
        }

        void ConnectionSets_OnDropDownOpened(object sender, EventArgs e)
        {
            var vm = DataContext as FacilityDashboardView;
        }
    }
}
