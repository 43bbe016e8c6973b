using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Lógica de interacción para AdvancedViewConfirmationModal.xaml
    /// </summary>
    public partial class AdvancedViewConfirmationModal : Window
    {
        /// <summary>
        /// Only loads the XAML; this window has no code-behind logic.
        /// </summary>
        public AdvancedViewConfirmationModal()
        {
            InitializeComponent();
        }
    }
}
