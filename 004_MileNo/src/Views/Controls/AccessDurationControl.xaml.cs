/*
 * Provides a user control whose parts are shown or hidden through string "show" dependency
 * properties, each driving a paired Visibility dependency property. When a show property changes,
 * its paired visibility becomes Hidden (Collapsed for the labels) only if the new value is exactly
 * "False"; any other string, including "0", gives Visible. For the name/description panel and the
 * two label panels, the visibility property's own handler then sets the named panels. The
 * timed-access and access-duration visibilities have empty handlers. WPF does not call change
 * handlers for default values, so nothing is applied until a value is actually set.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Controls
{
    /// <summary>
    /// Interaction logic for Controls.xaml
    /// </summary>
    public partial class AccessDurationControl : UserControl
    {
        public AccessDurationControl()
        {
            InitializeComponent();
        }

        #region dependency properties
        /// <summary>
        /// This is the default label text; the CLR getter below falls back to the same text when
        /// the stored value is null or empty.
        /// </summary>
        public static readonly DependencyProperty AccessDurationLabelTextProperty =
        DependencyProperty.Register("AccessDurationLabelText", typeof(string), typeof(AccessDurationControl),
            new PropertyMetadata("ACCESS DURATION", AccessDurationLabelTextPropertyChanged));

        public string AccessDurationLabelText
        {
            get
            {
                // The fallback applies only to code that reads this CLR property; bindings and
                // styles read the dependency property directly and can still see an empty value.
                string value = (string)GetValue(AccessDurationLabelTextProperty);
                if (string.IsNullOrEmpty(value))
                {
                    value = "ACCESS DURATION";
                }
                return value;
            }
            set
            {
                SetValue(AccessDurationLabelTextProperty, value);
            }
        }

        /// <summary>
        /// The handler is empty, so a label text change needs no extra work here.
        /// </summary>
        private static void AccessDurationLabelTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Registered under the name "ShowNameDescription", matching the CLR property name;
        /// bindings resolve by the registered name.
        /// </summary>
        public static readonly DependencyProperty ShowNameDescriptionProperty =
        DependencyProperty.Register("ShowNameDescription", typeof(string), typeof(AccessDurationControl),
            new PropertyMetadata("False", ShowNameDescriptionPropertyChanged));

        public string ShowNameDescription
        {
            get
            {
                return ((string)GetValue(ShowNameDescriptionProperty));

            }
            set
            {
                SetValue(ShowNameDescriptionProperty, value);
            }
        }

        /// <summary>
        /// The default is Collapsed, and the panel itself is only touched when this value actually
        /// changes. Setting ShowNameDescription to "False" moves it to Hidden and fires the handler
        /// below.
        /// </summary>
        public static readonly DependencyProperty NameDescriptionVisibilityProperty =
            DependencyProperty.Register("NameDescriptionVisibility", typeof (Visibility), typeof (AccessDurationControl),
                 new PropertyMetadata(Visibility.Collapsed,NameDescriptionVisibilityPropertyChanged ));
        
        public Visibility NameDescriptionVisibility
        {
            get { return ((Visibility)GetValue(NameDescriptionVisibilityProperty)); }
            set { SetValue(NameDescriptionVisibilityProperty, value); }
        }
   
        private static void ShowNameDescriptionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AccessDurationControl control = d as AccessDurationControl;
            if (control != null) {
                // This is an ordinal, case-sensitive match, so "false", "No" or null all lead to
                // Visible.
                if ("False".Equals(e.NewValue)) {
                    control.NameDescriptionVisibility=Visibility.Hidden;
                }
                else {
                    control.NameDescriptionVisibility = Visibility.Visible; 
                }
            }
        }

        private static void NameDescriptionVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            AccessDurationControl control = d as AccessDurationControl;
            if (control != null) {
                // Any value other than Visible, Collapsed included, sets the panel to Hidden, so
                // it keeps its layout space.
                if ((Visibility)e.NewValue != Visibility.Visible) {
                    control.ShowNameDescriptionPanel.Visibility = Visibility.Hidden;
                }
                else {
                    control.ShowNameDescriptionPanel.Visibility = Visibility.Visible; 
                }
            }
        }

        /// <summary>
        /// The default "0" would count as showing, but it never reaches the handler unless
        /// assigned, so TimedAccessVisibility keeps its own Visible default.
        /// </summary>
        public static readonly DependencyProperty ShowTimedAccessProperty =
            DependencyProperty.Register("ShowTimedAccess", typeof (string), typeof (AccessDurationControl),
                                        new PropertyMetadata("0", ShowTimedAccessPropertyChanged));

        public string ShowTimedAccess
        {
            get { return ((string)GetValue(ShowTimedAccessProperty)); }
            set { SetValue(ShowTimedAccessProperty, value);}
        }
        
        public static readonly DependencyProperty TimedAccessVisibilityProperty =
            DependencyProperty.Register("TimedAccessVisibility", typeof (Visibility), typeof (AccessDurationControl),
                                        new PropertyMetadata(Visibility.Visible, TimedAccessVisibilityPropertyChanged));
        
        public Visibility TimedAccessVisibility
        {
            get { return ((Visibility) GetValue(TimedAccessVisibilityProperty)); }
            set { SetValue(TimedAccessVisibilityProperty, value);}
        }

        private static void ShowTimedAccessPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AccessDurationControl control = d as AccessDurationControl;
            if (control != null) { 
                if ("False".Equals(e.NewValue)) {
                    control.TimedAccessVisibility = Visibility.Hidden;
                }
                else {
                    control.TimedAccessVisibility = Visibility.Visible; 
                }
            }
        }
        /// <summary>
        /// The handler is empty, so a change to TimedAccessVisibility does nothing inside this
        /// class; only code that reads or binds the property sees it.
        /// </summary>
        private static void TimedAccessVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        
        }

        /// <summary>
        /// This is registered as "ShowAccessDurationLabel", matching the CLR property that bindings
        /// use; the field name differs from it.
        /// </summary>
        public static readonly DependencyProperty ShowAccessDurationProperty =
        DependencyProperty.Register("ShowAccessDurationLabel", typeof(string), typeof(AccessDurationControl),
            new PropertyMetadata("0", ShowAccessDurationPropertyChanged));
        
        public string ShowAccessDurationLabel
        {
            get
            {
                return ((string)GetValue(ShowAccessDurationProperty));

            }
            set
            {
                SetValue(ShowAccessDurationProperty, value);
            }
        }

        public static readonly DependencyProperty ShowAccessDurationVisibilityProperty =
            DependencyProperty.Register("ShowAccessDurationVisibility", typeof(Visibility), typeof(AccessDurationControl),
                 new PropertyMetadata(Visibility.Visible, ShowAccessDurationVisibilityPropertyChanged));

        public Visibility ShowAccessDurationVisibility
        {
            get { return ((Visibility)GetValue(ShowAccessDurationVisibilityProperty)); }
            set { SetValue(ShowAccessDurationVisibilityProperty, value); }
        }

        private static void ShowAccessDurationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            AccessDurationControl control = d as AccessDurationControl;
            if (control != null)
            {
                if ("False".Equals(e.NewValue))
                {
                    control.ShowAccessDurationVisibility = Visibility.Hidden;
                }
                else
                {
                    control.ShowAccessDurationVisibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Like the timed-access handler this is empty, so ShowAccessDurationVisibility only
        /// matters to code that reads or binds it.
        /// </summary>
        private static void ShowAccessDurationVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }
       
        /// <summary>
        /// Registered as "ShowNameDescriptionLabels"; the default "0" makes labels visible
        /// once this changed handler runs, but the visibility default stays Collapsed until a value
        /// is set.
        /// </summary>
        public static readonly DependencyProperty ShowNameDescriptionLabelsProperty =
            DependencyProperty.Register("ShowNameDescriptionLabels", typeof (string), typeof (AccessDurationControl),
                                        new PropertyMetadata("0", ShowNameDescriptionLabelsPropertyChanged));

        public string ShowNameDescriptionLabels
        {
            get { return ((string)GetValue(ShowNameDescriptionLabelsProperty)); }
            set { SetValue(ShowNameDescriptionLabelsProperty, value); }
        }

        /// <summary>
        /// This is registered as "NameDescriptionLabelsVisibility" to match the CLR property,
        /// although the field name has no "s".
        /// </summary>
        public static readonly DependencyProperty NameDescriptionLabelVisibilityProperty =
            DependencyProperty.Register("NameDescriptionLabelsVisibility", typeof (Visibility), typeof (AccessDurationControl),
                                        new PropertyMetadata(Visibility.Collapsed, NameDescriptionLabelVisibilityPropertyChanged));

        public Visibility NameDescriptionLabelsVisibility
        {
            get { return ((Visibility)GetValue(NameDescriptionLabelVisibilityProperty)); }
            set { SetValue(NameDescriptionLabelVisibilityProperty, value); }
        }

        private static void ShowNameDescriptionLabelsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AccessDurationControl control = d as AccessDurationControl;
            if (control != null) { 

                if ("False".Equals(e.NewValue)) {
                    // Unlike the other show handlers this one uses Collapsed, but the visibility
                    // handler still turns that into Hidden on both label panels.
                    control.NameDescriptionLabelsVisibility =Visibility.Collapsed;
                }
                else {
                    control.NameDescriptionLabelsVisibility = Visibility.Visible; 
                }
            }
        }
        
        private static void NameDescriptionLabelVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AccessDurationControl control = d as AccessDurationControl;
            if (control != null) { 

                // Both label panels always change together and are never shown or hidden
                // separately.
                if ((Visibility)e.NewValue != Visibility.Visible) {
                    control.NameLabelPanel.Visibility = Visibility.Hidden;
                    control.DescriptionLabelPanel.Visibility=Visibility.Hidden;
                }
                else {
                    control.NameLabelPanel.Visibility = Visibility.Visible;
                    control.DescriptionLabelPanel.Visibility = Visibility.Visible; 
                }
            }
        }
        #endregion
    }
}
