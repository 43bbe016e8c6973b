using GarveVik.Enums;
using MileNo.ViewModels;
using MileNo.ViewModels.Tabs;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for BackUpView.xaml
    /// </summary>
    public partial class BackUpView
    {
        /// <summary>
        /// Only loads the XAML; no handlers are wired in code-behind.
        /// </summary>
        public BackUpView()
        {
            InitializeComponent();
        }
    }
}
