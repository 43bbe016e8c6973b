namespace MileNo.Views.Controls.Buttons {
    /// <summary>
    /// Interaction logic for MinusButton.xaml
    /// </summary>
    public partial class MinusButton : System.Windows.Controls.Button {
        /// <summary>
        /// Button styled by its own markup; no behavior is added.
        /// </summary>
        public MinusButton()
        {
            InitializeComponent();
        }
    }
}
