/*
 * Confirmation dialog with three bindable strings: a header and two confirmation texts. Each is
 * registered as a dependency property with a default value. Each CLR getter also puts that default
 * back when the stored value is null or empty. The change callbacks are all empty, so setting a
 * value triggers only the normal property-system notification.
 */
using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Lógica de interacción para DeleteConfirmationModal.xaml
    /// </summary>
    public partial class DeleteConfirmationModal
    {
        public DeleteConfirmationModal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The registered default is "DELETE CONFIRMATION". XAML bindings read the value through
        /// the property system, not through the wrapper below, so they see the raw stored value;
        /// only code that reads HeaderLabelText directly gets the empty-to-default fallback.
        /// </summary>
        public static readonly DependencyProperty HeaderLabelTextProperty = DependencyProperty.Register("HeaderLabelText", typeof(string), typeof(DeleteConfirmationModal), new PropertyMetadata("DELETE CONFIRMATION", HeaderLabelTextPropertyChanged));
        public string HeaderLabelText
        {
            get
            {
                string value = (string)GetValue(HeaderLabelTextProperty);

                // Example: after HeaderLabelText = "", this getter returns "DELETE CONFIRMATION",
                // while GetValue(HeaderLabelTextProperty) still returns "".
                if (string.IsNullOrEmpty(value))
                {
                    value = "DELETE CONFIRMATION";
                }

                return value;
            }
            set { SetValue(HeaderLabelTextProperty, value); }
        }

        /// <summary>
        /// Empty callback; a new header value starts no extra work.
        /// </summary>
        private static void HeaderLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }

        public static readonly DependencyProperty DeleteConfirmationTextProperty = DependencyProperty.Register("DeleteConfirmationText", typeof(string), typeof(DeleteConfirmationModal), new PropertyMetadata("DELETE", DeleteConfirmationTextPropertyChanged));
        public string DeleteConfirmationText
        {
            get
            {
                string value = (string)GetValue(DeleteConfirmationTextProperty);
                // Same fallback as the header: a null or empty stored value reads back as
                // "DELETE".
                if (string.IsNullOrEmpty(value))
                {
                    value = "DELETE";
                }

                return value;
            }
            set { SetValue(DeleteConfirmationTextProperty, value); }
        }

        private static void DeleteConfirmationTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }

        /// <summary>
        /// Second confirmation text. It has the same "DELETE" default and fallback as
        /// DeleteConfirmationText but is stored separately, so the two can hold different values.
        /// </summary>
        public static readonly DependencyProperty Delete2ConfirmationTextProperty = DependencyProperty.Register("Delete2ConfirmationText", typeof(string), typeof(DeleteConfirmationModal), new PropertyMetadata("DELETE", Delete2ConfirmationTextPropertyChanged));
        public string Delete2ConfirmationText
        {
            get
            {
                string value = (string)GetValue(Delete2ConfirmationTextProperty);
                if (string.IsNullOrEmpty(value))
                {
                    value = "DELETE";
                }

                return value;
            }
            set { SetValue(Delete2ConfirmationTextProperty, value); }
        }

        private static void Delete2ConfirmationTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }

    }
}
