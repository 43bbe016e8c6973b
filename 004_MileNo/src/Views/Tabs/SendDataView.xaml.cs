using MileNo.ViewModels.Tabs;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for SendDataView.xaml
    /// </summary>
    public partial class SendDataView
    {
        public SendDataView()
        {
            // Only loads the XAML; no handlers are wired in code-behind.
            InitializeComponent();
        }
    }
}
