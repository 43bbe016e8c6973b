using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Interaction logic for Loading.xaml
    /// </summary>
    public partial class Loading : UserControl
    {
        public Loading()
        {
            // Loads the XAML markup; the control needs no other setup.
            InitializeComponent();
        }
    }
}
