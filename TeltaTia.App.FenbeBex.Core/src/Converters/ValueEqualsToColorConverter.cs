/*
 * Gives the bright colour when a bound unsigned number equals the number named in the parameter,
 * "1" or "2", and the dim colour in every other case, mirroring ValueEqualsToBoldConverter.
 */
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;
using System;
using System.Globalization;

namespace TeltaTia.App.FenbeBex.Core.Converters
{
    public class ValueEqualsToColorConverter : MvvmCross.Plugins.Color.MvxColorValueConverter
    {
        protected override MvxColor Convert(object value, object parameter, CultureInfo culture)
        {
            // The as-cast yields a value only for a boxed uint, so a boxed int or long holding 1
            // still comes out dim.
            uint? number = value as uint?;
            // Both colours are white; the last argument differs (177 versus 235), so only the
            // opacity changes.
            MvxColor dim = new MvxColor(255, 255, 255, 177);
            MvxColor bright = new MvxColor(255, 255, 255, 235);

            if (!number.HasValue)
                return dim;

            switch ((string)parameter)
            {
                case "1":
                    if (number.Value == 1u)
                        return bright;
                    else
                    {
                        return dim;
                    }
                case "2":
                    if (number.Value == 2u)
                        return bright;
                    else
                    {
                        return dim;
                    }
                // Any parameter other than "1" or "2", including null, gives the dim colour.
                default:
                    return dim;
            }
        }
    }
}
