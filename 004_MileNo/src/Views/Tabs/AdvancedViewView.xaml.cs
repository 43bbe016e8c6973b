using MileNo.ViewModels.Tabs;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for AdvancedViewView.xaml
    /// </summary>
    public partial class AdvancedViewView
    {
        public AdvancedViewView()
        {
            // Only loads the XAML; no handlers are wired in code-behind.
            InitializeComponent();
        }
    }
}
