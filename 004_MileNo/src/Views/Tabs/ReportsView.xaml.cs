namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for ReportsView.xaml
    /// </summary>
    public partial class ReportsView
    {
        public ReportsView()
        {
            // Only loads the XAML; no handlers are wired in code-behind.
            InitializeComponent();
        }
    }
}
