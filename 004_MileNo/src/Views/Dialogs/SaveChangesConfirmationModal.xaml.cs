/*
 * Unsaved-changes confirmation window that exposes one bindable header text, SaveHeaderLabelText.
 * It is registered as a dependency property whose default is "UN-SAVED CHANGES CONFIRMATION".
 */
using System.Windows;
using MileNo.Enums;

namespace MileNo.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for SaveChangesConfirmationModal.xaml
    /// </summary>
    public partial class SaveChangesConfirmationModal : Window
    {
        public SaveChangesConfirmationModal()
        {
            InitializeComponent();
        }

        #region Dependency Properties
        public static readonly DependencyProperty SaveHeaderLabelTextProperty = DependencyProperty.Register("SaveHeaderLabelText", typeof(string), typeof(SaveChangesConfirmationModal), new PropertyMetadata("UN-SAVED CHANGES CONFIRMATION", SaveHeaderLabelTextPropertyChanged));
        public string SaveHeaderLabelText
        {
            get
            {
                string value = (string)GetValue(SaveHeaderLabelTextProperty);
                // A null or empty stored value reads back as the default header only through this
                // CLR getter; bindings that read the property directly still see the empty value.
                if (string.IsNullOrEmpty(value))
                {
                    value = "UN-SAVED CHANGES CONFIRMATION";
                }

                return value;
            }
            set { SetValue(SaveHeaderLabelTextProperty, value); }
        }
        /// <summary>
        /// Empty callback; changing the header starts no extra work.
        /// </summary>
        private static void SaveHeaderLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        #endregion

    }
}
