/*
 * Builds the dialog from its XAML and moves keyboard focus to the SystemName control as it opens.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Dialogs
{
    public partial class AddNewSystemModal
    {
        public AddNewSystemModal()
        {
            InitializeComponent();
            SystemName.Focus();
        }
    }
}
