using MileNo.Properties;

namespace MileNo.Views.Controls.Systems
{
    /// <summary>
    /// Interaction logic for LcdModification.xaml.
    /// </summary>
    public partial class LcdModification 
    {
        /// <summary>
        /// Loads the XAML layout; named elements stay null until this call returns.
        /// </summary>
        public LcdModification()
        {
            InitializeComponent();
        }
    }
}
