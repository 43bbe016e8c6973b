/*
 * Extension that gives an enum value's DescriptionAttribute text, falling back to the value's
 * name.
 */
using System;
using System.ComponentModel;

namespace GarveVik.Helpers
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum element)
        {
            System.Type type = element.GetType();

            var memInfo = type.GetMember(element.ToString());
            if (memInfo.Length > 0)
            {
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            // Reached when the member has no DescriptionAttribute, or when ToString names no
            // single member, as with combined flags or undefined numbers.
            return element.ToString();
        }
    }
}
