using MileNo.Properties;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for HelpWindowDevices.xaml.
    /// </summary>
    public partial class HelpWindowDevices 
    {
        /// <summary>
        /// Loads the XAML markup; named elements exist only after this call.
        /// </summary>
        public HelpWindowDevices()
        {
            InitializeComponent();
        }
    }
}
