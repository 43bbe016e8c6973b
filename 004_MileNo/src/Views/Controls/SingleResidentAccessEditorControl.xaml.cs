/*
 * Code-behind for a user control; the constructor only loads its XAML, so the behavior lives in
 * markup.
 */
using System.Windows.Controls;

namespace MileNo.Views.Controls
{
    public partial class SingleResidentAccessEditorControl : UserControl
    {
        #region Constructors

        public SingleResidentAccessEditorControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
