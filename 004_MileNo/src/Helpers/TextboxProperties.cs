/*
 * Attached IsFocused property that lets a binding move keyboard focus to a UIElement: when the
 * value changes from false to true on an element not already focused, the change handler calls
 * Focus.
 */
using System.Windows;

namespace MileNo.Helpers
{
    public static class TextBoxProperties
    {
        public static readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(TextBoxProperties), new UIPropertyMetadata(false, OnIsFocusedChanged));

        public static bool GetIsFocused(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(IsFocusedProperty, value);
        }

        public static void OnIsFocusedChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            UIElement uiElement = dependencyObject as UIElement;
            if (uiElement != null)
            {
                var newValue = (bool)dependencyPropertyChangedEventArgs.NewValue;
                var oldValue = (bool)dependencyPropertyChangedEventArgs.OldValue;

                // Only the false-to-true edge acts, so setting false never removes focus, and the
                // bound value must go back to false before a later true can focus again.
                if (newValue && !oldValue && !uiElement.IsFocused)
                    uiElement.Focus();
            }
        }
    }
}
