using MileNo.Properties;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for AccessDurationModal.xaml.
    /// </summary>
    public partial class AccessDurationModal
    {
        /// <summary>
        /// Builds the controls declared in XAML; named elements exist only after this call.
        /// </summary>
        public AccessDurationModal()
        {
            InitializeComponent();
        }
    }
}
