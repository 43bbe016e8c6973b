namespace MileNo.Views.Controls.Systems
{
    /// <summary>
    /// Interaction logic for DeviceSlotsControl.xaml.
    /// </summary>
    public partial class DevicesControl 
    {
        /// <summary>
        /// Builds the elements declared in XAML; this must run before any named element is used.
        /// </summary>
        public DevicesControl()
        {
            InitializeComponent();
        }
    }
}
