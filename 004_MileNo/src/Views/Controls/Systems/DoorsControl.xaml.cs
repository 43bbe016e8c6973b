using MileNo.Properties;

namespace MileNo.Views.Controls.Systems
{
    /// <summary>
    /// Interaction logic for DoorsControl.xaml.
    /// </summary>
    public partial class DoorsControl
    {
        /// <summary>
        /// Builds the controls declared in XAML; named elements exist only after this call.
        /// </summary>
        public DoorsControl()
        {
            InitializeComponent();
        }
    }
}
