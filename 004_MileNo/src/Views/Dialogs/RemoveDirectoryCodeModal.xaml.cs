using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Lógica de interacción para RemoveDirectoryCodeModal.xaml
    /// </summary>
    public partial class RemoveDirectoryCodeModal : Window
    {
        /// <summary>
        /// Only loads the XAML; this window has no code-behind logic.
        /// </summary>
        public RemoveDirectoryCodeModal()
        {
            InitializeComponent();
        }
    }
}
