/*
 * Code-behind that only loads the scheduling tab's XAML layout.
 */
using MileNo.Views.Controls;

namespace MileNo.Views.Tabs
{
    public partial class SystemSchedulingView
    {
        public SystemSchedulingView()
        {
            InitializeComponent();
        }
    }
}
