using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Lógica de interacción para LargeMessageModal.xaml
    /// </summary>
    public partial class LargeMessageModal
    {
        /// <summary>
        /// Only loads the XAML; this window has no code-behind logic.
        /// </summary>
        public LargeMessageModal()
        {
            InitializeComponent();
        }
    }
}
