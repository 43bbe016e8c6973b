/*
 * Code-behind for a user control whose constructor only loads its XAML; nothing else runs here.
 */
using System.Windows.Controls;

using GalaSoft.MvvmLight;
using MileNo.ViewModels.Controls;

namespace MileNo.Views.Controls
{
    public partial class SingleUser : UserControl
    {
        #region Constructors

        public SingleUser()
        {
            InitializeComponent();
        }

        #endregion
    }
}
