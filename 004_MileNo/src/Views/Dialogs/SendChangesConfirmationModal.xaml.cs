/*
 * Code-behind for a dialog that exposes a bindable send-header text, which falls back to "UN-SENT
 * CHANGES CONFIRMATION" whenever it is unset or empty.
 */
using MileNo.Properties;
using System;
using System.Windows;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for SendChangesConfirmationModal.xaml.
    /// </summary>
    public partial class SendChangesConfirmationModal
    {
        /// <summary>
        /// The default value in the metadata matches the getter's fallback, so reads before any
        /// assignment return the caption. The registered change callback has an empty body.
        /// </summary>
        public static readonly DependencyProperty SendHeaderLabelTextProperty =
            DependencyProperty.Register("SendHeaderLabelText", typeof(string), typeof(SendChangesConfirmationModal),
                new PropertyMetadata("UN-SENT CHANGES CONFIRMATION", SendHeaderLabelTextPropertyChanged));

        public SendChangesConfirmationModal()
        {
            InitializeComponent();
        }

        public String SendHeaderLabelText
        {
            get
            {
                var str = (string)GetValue(SendHeaderLabelTextProperty);
                // Only this CLR getter replaces null or "" with the caption. XAML bindings and
                // GetValue callers see the raw stored value.
                if (String.IsNullOrEmpty(str))
                    str = "UN-SENT CHANGES CONFIRMATION";
                return str;
            }
            set { SetValue(SendHeaderLabelTextProperty, value); }
        }
        private static void SendHeaderLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
