/*
 * Hosts a credential entry control with two dependency properties: a CredentialNumber enum
 * (default ResidentCredential1) and a label string (default "CREDENTIAL TYPE"). Its handlers push
 * a ComboBox's SelectedValue or a TextBox's Text to their binding sources as soon as each handler
 * runs, not at the binding's own update trigger.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using MileNo.Enums;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Interaction logic for ResidentCredentialView.xaml
    /// </summary>
    public partial class ResidentCredentialView : UserControl
    {
        public static readonly DependencyProperty CredentialNumberProperty = DependencyProperty.Register(
            "CredentialNumber",
            typeof (CredentialNumber),
            typeof (ResidentCredentialView),
            new PropertyMetadata(CredentialNumber.ResidentCredential1, CredentialNumberPropertyChanged));

        public CredentialNumber CredentialNumber
        {
            get { return (CredentialNumber) GetValue(CredentialNumberProperty); }
            set { SetValue(CredentialNumberProperty, value); }
        }

        private static void CredentialNumberPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static readonly DependencyProperty CredentialLabelTextProperty = DependencyProperty.Register(
            "CredentialLabelText",
            typeof(string),
            typeof(ResidentCredentialView),
            new PropertyMetadata("CREDENTIAL TYPE", CredentialLabelTextPropertyChanged));

        public string CredentialLabelText
        {
            get
            {
                // WPF bindings read the property through the dependency system, not this getter,
                // so only code calling the wrapper gets the fallback below.
                var value = (string)GetValue(CredentialLabelTextProperty);
                // A null or empty stored value reads as "CREDENTIAL TYPE", so this wrapper never
                // returns an empty label.
                if (string.IsNullOrEmpty(value))
                {
                    value = "CREDENTIAL TYPE";
                }
                return value;
            }
            set { SetValue(CredentialLabelTextProperty, value); }
        }

        private static void CredentialLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public ResidentCredentialView()
        {
            InitializeComponent();
        }

        private void OnValueChanged(object sender, RoutedEventArgs e)
        {
            // The cast throws if the handler is attached to anything other than a ComboBox.
            var control = (ComboBox) sender;
            var expression = BindingOperations.GetBindingExpression(control, Selector.SelectedValueProperty);
            // SelectedValue may have no binding; the update is then skipped.
            if (expression != null)
                expression.UpdateSource();
        }

        private void OnTextChanged(object sender, RoutedEventArgs e)
        {
            // Text is written to its source on every call, so it expects Text to carry a binding.
            var control = (TextBox)sender;
            var expression = BindingOperations.GetBindingExpression(control, TextBox.TextProperty);
            expression.UpdateSource();
        }
    }
}
