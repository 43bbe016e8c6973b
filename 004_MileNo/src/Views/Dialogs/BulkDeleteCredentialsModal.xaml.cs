/*
 * Code-behind for a dialog Window whose constructor only loads its XAML markup.
 */
using System.Windows;


namespace MileNo.Views.Dialogs
{
    public partial class BulkDeleteCredentialsModal : Window
    {
        #region Constructors

        public BulkDeleteCredentialsModal()
        {
            InitializeComponent();
        }

        #endregion
    }
}
