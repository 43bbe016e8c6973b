/*
 * Edits a resident profile. The text and combo handlers push edits to their binding sources at
 * once. The photo button copies a chosen image into MileNo\Images under the user's
 * LocalApplicationData folder and then stores the copy's path on the TenantViewModel held in
 * DataContext.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Microsoft.Win32;

using MileNo.ServiceModels;
using GalaSoft.MvvmLight.Ioc;

namespace MileNo.Views.Controls
{
    public partial class SingleResidentProfileEditorControl : UserControl
    {        
        #region Constructors

        public SingleResidentProfileEditorControl()
        {
            InitializeComponent();
        }

        #endregion
        
        #region Methods

        private void OnTextChanged(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox)sender;
            textBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        private void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            var textBox = (ComboBox)sender;
            textBox.GetBindingExpression(Selector.SelectedValueProperty).UpdateSource();
        }

        private void SelectPhoto_OnClick(object sender, RoutedEventArgs e)
        {            
            var dlg = new OpenFileDialog();
            dlg.DefaultExt = ".jpg"; // Default file extension
            dlg.Filter = "JPG Files (*.jpg)|*.jpg|Bitmap Files (*.bmp)|*.bmp|GIF Files (*.gif)|*.gif"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // If DataContext is not a TenantViewModel, the picked file is neither copied nor
                // recorded; a cancelled dialog skips everything as well.
                var tenantViewModel = DataContext as TenantViewModel;
                if (tenantViewModel != null)
                {
                    string picturePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "MileNo\\Images");
                    // CreateDirectory also creates the MileNo parent when it is missing.
                    if (!Directory.Exists(picturePath))
                    {
                        Directory.CreateDirectory(picturePath);
                    }

                    // SafeFileName is only the picked file's name, so the copy lands in the images
                    // folder.
                    string newPath = Path.Combine(picturePath, dlg.SafeFileName);

                    // Adds a number prefix until the name is free. If photo.jpg and 1photo.jpg
                    // both exist, the loop tries 1photo.jpg and then settles on 2photo.jpg.
                    int filenumber = 1;
                    while(File.Exists(newPath))
                    {
                        newPath = Path.Combine(picturePath, string.Format("{0}{1}", filenumber, dlg.SafeFileName));
                        filenumber++;
                    }
                    // Copies without overwrite, so the loop above must first find an unused name;
                    // the picked file stays where it was.
                    File.Copy(dlg.FileName, newPath);

                    // Stores the copy's path, not the picked file's path.
                    tenantViewModel.PicturePath = newPath;
                }
            }
        }

        #endregion
    }
}
