using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Lógica de interacción para SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window
    {
        /// <summary>
        /// Only loads the XAML; this window has no code-behind logic.
        /// </summary>
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
