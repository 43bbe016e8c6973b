using MileNo.Properties;

namespace MileNo.Views.Controls.Systems
{
    /// <summary>
    /// Interaction logic for AntipassbackControl.xaml.
    /// </summary>
    public partial class AntipassbackControl
    {
        /// <summary>
        /// Builds the controls declared in XAML; named elements exist only after this call.
        /// </summary>
        public AntipassbackControl()
        {
            InitializeComponent();
        }
    }
}
