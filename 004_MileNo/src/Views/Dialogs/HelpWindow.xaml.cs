using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Lógica de interacción para HelpWindow.xaml
    /// </summary>
    public partial class HelpWindow : Window
    {
        /// <summary>
        /// Only loads the XAML; this window has no code-behind logic.
        /// </summary>
        public HelpWindow()
        {
            InitializeComponent();
        }
    }
}
