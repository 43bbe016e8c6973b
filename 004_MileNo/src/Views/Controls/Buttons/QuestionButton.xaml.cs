namespace MileNo.Views.Controls.Buttons {
    /// <summary>
    /// Interaction logic for QuestionButton.xaml
    /// </summary>
    public partial class QuestionButton : System.Windows.Controls.Button {
        /// <summary>
        /// Button styled by its own markup, adding no behavior of its own.
        /// </summary>
        public QuestionButton()
        {
            InitializeComponent();
        }
    }
}
