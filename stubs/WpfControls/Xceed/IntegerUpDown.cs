// Stand-in for Xceed.Wpf.Toolkit.IntegerUpDown (Extended WPF Toolkit), which is not served.
// Only what the program uses: a numeric text input that raises ValueChanged when the number in
// its Text changes.
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit.Primitives;

namespace Xceed.Wpf.Toolkit
{
    public class IntegerUpDown : InputBase
    {
        public static readonly RoutedEvent ValueChangedEvent =
            EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<object>), typeof(IntegerUpDown));

        private int? _value;

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            int parsed;
            int? value = int.TryParse(Text, out parsed) ? parsed : (int?)null;
            if (value == _value)
                return;
            var old = _value;
            _value = value;
            RaiseEvent(new RoutedPropertyChangedEventArgs<object>(old, value, ValueChangedEvent));
        }
    }
}
