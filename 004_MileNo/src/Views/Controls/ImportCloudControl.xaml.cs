using System.Windows.Controls;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Interaction logic for ImportCloudControl.xaml
    /// </summary>
    public partial class ImportCloudControl : UserControl
    {
        public ImportCloudControl()
        {
            // Loads the XAML markup; the control needs no other setup.
            InitializeComponent();
        }
    }
}
