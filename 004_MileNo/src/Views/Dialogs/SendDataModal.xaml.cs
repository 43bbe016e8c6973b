/*
 * Code-behind for a dialog window whose constructor only loads its XAML layout through
 * InitializeComponent and adds no logic.
 */
using MileNo.ViewModels.Dialogs;
using MileNo.Properties;
using GalaSoft.MvvmLight.Ioc;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for SendDataModal.xaml.
    /// </summary>
    public partial class SendDataModal
    {
        public SendDataModal()
        {
            InitializeComponent();
        }
    }
}
