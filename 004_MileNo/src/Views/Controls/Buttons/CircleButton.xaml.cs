/*
 * A button whose image comes from a relative resource path. Setting ImageSourcePath stores the
 * path and immediately pushes the lazily built bitmap into the ButtonImage element declared in
 * XAML. The hover path is only stored, and its bitmap is built on demand for whatever reads
 * HoverSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MileNo.Views.Controls.Buttons
{
    /// <summary>
    /// Interaction logic for CircleButton.xaml
    /// </summary>
    public partial class CircleButton : Button
    {
        public CircleButton()
        {
            InitializeComponent();   
        }

        private string _imageSourcePath;
        private string _hoverSourcePath;
        private BitmapImage _imageSource;
        private BitmapImage _hoverSource;

        public string ImageSourcePath
        {
            get
            {
                return _imageSourcePath;
            }
            set
            {
                _imageSourcePath = value;
                // ImageSource is read after the field is assigned, so the getter sees the new
                // path. With a null or empty path it returns the already cached bitmap, or null if
                // none exists.
                ButtonImage.Source = ImageSource;
            }
        }

        public string HoverSourcePath
        {
            get
            {
                return _hoverSourcePath;
            }
            set
            {
                // Only stores the path. Nothing in this class applies the hover image to the
                // button.
                _hoverSourcePath = value;
            }
        }

        /// <summary>
        /// Creates the BitmapImage from a relative Uri only on a read with a non-empty path and no
        /// cached bitmap. Later reads return that same object.
        /// </summary>
        public BitmapImage ImageSource
        {
            get
            {
                if (!string.IsNullOrEmpty(ImageSourcePath) && _imageSource == null)
                    _imageSource = new BitmapImage(new Uri(ImageSourcePath, UriKind.Relative));
                return _imageSource;
            }
        }

        public BitmapImage HoverSource
        {
            get
            {
                if (!string.IsNullOrEmpty(HoverSourcePath) && _hoverSource == null)
                    _hoverSource = new BitmapImage(new Uri(HoverSourcePath, UriKind.Relative));
                return _hoverSource;
            }
        }

    }
}
