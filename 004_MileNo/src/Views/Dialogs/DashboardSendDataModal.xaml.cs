/*
 * Code-behind for a dialog window that only loads its XAML-defined layout through
 * InitializeComponent and adds no logic.
 */
using MileNo.Properties;
using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for DashboardSendDataModal.xaml.
    /// </summary>
    public partial class DashboardSendDataModal
    {
        public DashboardSendDataModal()
        {
            InitializeComponent();
        }
    }
}
