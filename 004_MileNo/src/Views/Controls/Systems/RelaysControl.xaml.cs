/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace MileNo.Views.Controls.Systems
{
    public partial class RelaysControl : UserControl
    {
        #region Constructors

        public RelaysControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
