// Stand-in for MvvmCross's value converter contract, its portable colour and the Color plugin's
// colour converter base (MvvmCross is not served here).
using System;
using System.Globalization;
using MvvmCross.Platform.UI;

namespace MvvmCross.Platform.Converters
{
    /// <summary>
    /// Converts a bound value for its view.
    /// </summary>
    public interface IMvxValueConverter
    {
        /// <summary>
        /// Converts the source value for the target.
        /// </summary>
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        /// <summary>
        /// Converts a target value back for the source.
        /// </summary>
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace MvvmCross.Platform.UI
{
    /// <summary>
    /// A platform-neutral colour.
    /// </summary>
    public class MvxColor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MvxColor"/> class.
        /// </summary>
        public MvxColor(int red, int green, int blue, int alpha = 255)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        /// <summary>Gets the red part, 0 to 255.</summary>
        public int R { get; }

        /// <summary>Gets the green part, 0 to 255.</summary>
        public int G { get; }

        /// <summary>Gets the blue part, 0 to 255.</summary>
        public int B { get; }

        /// <summary>Gets the opacity, 0 to 255.</summary>
        public int A { get; }
    }
}

namespace MvvmCross.Plugins.Color
{
    /// <summary>
    /// Base of converters that compute a colour; the platform's colour binding applies it.
    /// </summary>
    public abstract class MvxColorValueConverter : MvvmCross.Platform.Converters.IMvxValueConverter
    {
        /// <summary>
        /// Returns the colour computed by the subclass.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, parameter, culture);
        }

        /// <summary>
        /// Not supported: colours are not converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Computes the colour of the value.
        /// </summary>
        protected abstract MvxColor Convert(object value, object parameter, CultureInfo culture);
    }
}
