using MileNo.Properties;

namespace MileNo.Views.Controls.Systems
{
    /// <summary>
    /// Interaction logic for DoorConfigurationControl.xaml.
    /// </summary>
    public partial class DoorConfigurationControl
    {
        /// <summary>
        /// Loads the XAML markup; named elements exist only after this call.
        /// </summary>
        public DoorConfigurationControl()
        {
            InitializeComponent();
        }
    }
}
