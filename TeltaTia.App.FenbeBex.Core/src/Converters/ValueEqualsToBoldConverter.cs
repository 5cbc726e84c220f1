/*
 * Makes a cell bold when a bound unsigned number equals the number named in the converter
 * parameter. Anything else is normal, and ConvertBack returns the value unchanged.
 */
using TeltaTia.Common.Interfaces.Enums;
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace TeltaTia.App.FenbeBex.Core.Converters
{
    public class ValueEqualsToBoldConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed uint passes this test; a boxed int such as 1, or null, becomes an empty
            // nullable and gives the normal style.
            uint? number = value as uint?;
            if (!number.HasValue)
                return FontStyleAttributes.Normal;

            switch ((string)parameter)
            {
                case "1":
                    return number.Value == 1u ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                case "2":
                    return number.Value == 2u ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                default:
                    return FontStyleAttributes.Normal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
