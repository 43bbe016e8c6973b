/*
 * Code-behind for an access groups tab that sends keyboard focus to the GroupName field.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for AccessGroupsView.xaml
    /// </summary>
    public partial class AccessGroupsView : UserControl
    {
        public AccessGroupsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a button click and moves focus to GroupName so the user can type there.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            GroupName.Focus();
        }
    }
}
