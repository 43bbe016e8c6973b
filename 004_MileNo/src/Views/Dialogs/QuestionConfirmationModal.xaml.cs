/*
 * Code-behind for a confirmation dialog that exposes a bindable header text, which falls back to
 * the fixed caption "CONFIRMATION" when unset or empty.
 */
using MileNo.Properties;
using System;
using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for QuestionConfirmationModal.xaml.
    /// </summary>
    public partial class QuestionConfirmationModal
    {
        /// <summary>
        /// The registered default is the same caption, so an unset property already reads as it.
        /// The change callback is registered but its body does nothing.
        /// </summary>
        public static readonly DependencyProperty HeaderLabelTextProperty =
            DependencyProperty.Register("HeaderLabelText", typeof(string), typeof(QuestionConfirmationModal),
                new PropertyMetadata("CONFIRMATION", HeaderLabelTextPropertyChanged));

        public QuestionConfirmationModal()
        {
            InitializeComponent();
        }

        public String HeaderLabelText
        {
            get
            {
                var str = (string)GetValue(HeaderLabelTextProperty);
                // A null or empty value assigned later is turned back into the caption here.
                // Bindings read the dependency property directly and skip this check.
                if (String.IsNullOrEmpty(str))
                    str = "CONFIRMATION";
                return str;
            }
            set { SetValue(HeaderLabelTextProperty, value); }
        }
        private static void HeaderLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        { 
        }
    }
}
