/*
 * Hosts a resident editor whose IntegerUpDown handler pushes each new value to its binding source
 * at once.
 */
using System.Windows;
using System.Windows.Controls;

using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Primitives;

namespace MileNo.Views.Controls
{
    public partial class MultipleResidentEditorControl : UserControl
    {
        #region Constructors

        public MultipleResidentEditorControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void NumberToAdd_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var textBox = (IntegerUpDown)sender;
            // Text must be bound, since GetBindingExpression returns null without a binding.
            textBox.GetBindingExpression(InputBase.TextProperty).UpdateSource();
        }

        #endregion
    }
}
