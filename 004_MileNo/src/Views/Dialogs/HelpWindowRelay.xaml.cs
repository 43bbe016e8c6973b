/*
 * Window that only loads its XAML-defined content and adds no logic of its own.
 */
using System.Windows;

namespace MileNo.Views.Dialogs
{
    public partial class HelpWindowRelay : Window
    {
        public HelpWindowRelay()
        {
            InitializeComponent();
        }
    }
}
