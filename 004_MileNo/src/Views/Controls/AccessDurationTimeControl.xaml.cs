using MileNo.Properties;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Interaction logic for AccessDurationTimeControl.xaml.
    /// </summary>
    public partial class AccessDurationTimeControl 
    {
        /// <summary>
        /// Loads the XAML layout; named elements stay null until this call returns.
        /// </summary>
        public AccessDurationTimeControl()
        {
            InitializeComponent();
        }
    }
}
