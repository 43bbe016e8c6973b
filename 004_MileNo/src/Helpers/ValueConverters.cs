/*
 * Three WPF value converters. AccessDurationToBoolConverter gives true when the bound enum equals
 * the ConverterParameter and maps true back to that parameter; CustomInverseBoolConverter negates
 * a bool in both directions; CustomBoolToYesNoConverter shows true as Yes and everything else as
 * an empty string, in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using MileNo.Enums;

namespace MileNo.Helpers
{

    [ValueConversion(typeof(AccessDurationType), typeof(bool))]
    public class AccessDurationToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is AccessDurationType)
            {
                // Each check first compares value and only then unboxes the parameter, so once
                // value matches one of the four members the parameter must be an
                // AccessDurationType. Example: value FullAccess with parameter FullAccess gives
                // true; with parameter NoAccess it gives false. A value outside the four members
                // falls through to false.
                if ((AccessDurationType)value == AccessDurationType.CustomTimed && (AccessDurationType)parameter == AccessDurationType.CustomTimed)
                    return true;
                if ((AccessDurationType)value == AccessDurationType.FullAccess && (AccessDurationType)parameter == AccessDurationType.FullAccess)
                    return true;
                if ((AccessDurationType)value == AccessDurationType.NoAccess && (AccessDurationType)parameter == AccessDurationType.NoAccess)
                    return true;
                if ((AccessDurationType)value == AccessDurationType.TimedAccess && (AccessDurationType)parameter == AccessDurationType.TimedAccess)
                    return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                if ((bool)value && (AccessDurationType)parameter == AccessDurationType.CustomTimed)
                    return AccessDurationType.CustomTimed;
                if ((bool)value && (AccessDurationType)parameter == AccessDurationType.FullAccess)
                    return AccessDurationType.FullAccess;
                if ((bool)value && (AccessDurationType)parameter == AccessDurationType.NoAccess)
                    return AccessDurationType.NoAccess;
                if ((bool)value && (AccessDurationType)parameter == AccessDurationType.TimedAccess)
                    return AccessDurationType.TimedAccess;
            }

            // A false value skips every parameter cast and lands here, as does a true value whose
            // parameter is none of the four members, so both give NoAccess.
            return AccessDurationType.NoAccess;
        }
    }

    public class CustomInverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                                      CultureInfo culture)
        {
            return DoConversion(value, targetType);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                          CultureInfo culture)
        {
            return DoConversion(value, targetType);
        }

        private static object DoConversion(object value, Type targetType)
        {
            // Any target type other than bool gives false, not an inverted value; for a bool
            // target the value is unboxed directly, so null or non-bool input throws.
            if (targetType != typeof(bool))
                return false;
            return !(bool)value;
        }
    }

    public class CustomBoolToYesNoConverter : IValueConverter
    {
        #region Constants
        private const string YES = "Yes";
        #endregion Constants

        //##################################################################################  IValueConverter  ############

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string val = "";
            // Only a boxed true reaches Yes here; false, null and non-bool values leave the empty
            // string.
            if (value is bool && (bool)value)
            {
                val = YES;
            }
            else if (value is bool?)
            {
                if (((bool?)value).GetValueOrDefault())
                {
                    val = YES;
                }
            }
            return val;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, CultureInfo culture)
        {
            // One way only: a TwoWay binding that writes back throws here.
            throw new NotImplementedException("CustomBoolToYesNoConverter.ConvertBack");
        }
    }

}
