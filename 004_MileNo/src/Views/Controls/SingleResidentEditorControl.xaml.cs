/*
 * Code-behind for a user control; the constructor only loads its XAML, so the behavior lives in
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Controls
{
    public partial class SingleResidentEditorControl : UserControl
    {
        #region Constructors

        public SingleResidentEditorControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
