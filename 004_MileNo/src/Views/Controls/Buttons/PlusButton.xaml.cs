/*
 * Code-behind for a Button subclass whose constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Controls.Buttons
{
    public partial class PlusButton : Button
    {
        #region Constructors

        public PlusButton()
        {
            InitializeComponent();
        }

        #endregion
    }
}
