/*
 * Code-behind for a WPF window whose constructor only loads the layout and controls declared in
 * its XAML.
 */
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for ServiceModeWindow.xaml
    /// </summary>
    public partial class ServiceModeWindow : Window
    {
        public ServiceModeWindow()
        {
            InitializeComponent();
        }
    }
}
