/*
 * Markup extension that returns Size as a double; FontSizeConverter lets XAML give it with units
 * like pt.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace MileNo.Helpers
{
    public class FontSizeExtension : MarkupExtension
    {

        [TypeConverter(typeof(FontSizeConverter))]
        public double Size { get; set; }


        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Size;
        }

    }
}
