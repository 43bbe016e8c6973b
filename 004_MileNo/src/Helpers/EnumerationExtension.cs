/*
 * XAML markup extension that turns an enum type into an array of value and description pairs for
 * binding. The constructor checks the type through the EnumType setter, which accepts nullable
 * enums and rejects anything else. ProvideValue then lists the underlying enum's declared values,
 * using each field's Description attribute text or, without one, the value's name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Markup;

namespace MileNo.Helpers
{
    public class EnumerationExtension : MarkupExtension
    {
        private Type _enumType;

        public EnumerationExtension(Type enumType)
        {
            if (enumType == null) throw new ArgumentNullException("enumType");

            EnumType = enumType;
        }

        public Type EnumType
        {
            get { return _enumType; }
            private set
            {
                if (_enumType == value) return;

                // The underlying type is what gets checked, so a nullable enum passes, but the
                // nullable type itself is what gets stored.
                var enumType = Nullable.GetUnderlyingType(value) ?? value;
                if (enumType.IsEnum == false) throw new ArgumentException("Type must be an Enum.");

                _enumType = value;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var enumValues = Enum.GetValues(Nullable.GetUnderlyingType(EnumType) ?? EnumType);
            return (from object enumValue in enumValues
                    select
                        new EnumerationMember
                        {
                            Value = enumValue,
                            Description = GetDescription(enumValue)
                        }).ToArray();
        }

        /// <summary>
        /// Reads the Description attribute from the enum field with the value's name, without
        /// inherited attributes, and falls back to that name when the attribute is absent.
        /// </summary>
        private string GetDescription(object enumValue)
        {
            var descriptionAttribute = enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return descriptionAttribute != null ? descriptionAttribute.Description : enumValue.ToString();
        }

        public class EnumerationMember
        {
            public string Description { get; set; }
            public object Value { get; set; }
        }
    }
}
