// Stand-in for AC.AvalonControlsLibrary.Controls.TimePicker (Avalon Controls Library), which is
// not served. Only what the program uses: the SelectedTime dependency property, shown and edited
// as text (h:mm:ss) in a text box of its own.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AC.AvalonControlsLibrary.Controls
{
    public class TimePicker : Control
    {
        public static readonly DependencyProperty SelectedTimeProperty =
            DependencyProperty.Register("SelectedTime", typeof(TimeSpan), typeof(TimePicker),
                new FrameworkPropertyMetadata(TimeSpan.Zero, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public TimePicker()
        {
            var textBox = new FrameworkElementFactory(typeof(TextBox));
            textBox.SetBinding(TextBox.TextProperty, new Binding("SelectedTime")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            textBox.SetValue(TextBox.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            Template = new ControlTemplate(typeof(TimePicker)) { VisualTree = textBox };
        }

        public TimeSpan SelectedTime
        {
            get { return (TimeSpan)GetValue(SelectedTimeProperty); }
            set { SetValue(SelectedTimeProperty, value); }
        }
    }
}
