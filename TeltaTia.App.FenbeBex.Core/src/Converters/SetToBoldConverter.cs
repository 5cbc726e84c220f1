/*
 * Maps one score cell of a match row to a font style. The binding passes the row's
 * MatchItemViewModel as the value and a parameter that names one player's score in one set. The
 * cell turns bold only when that player scored more than the opponent in that set. ConvertBack
 * hands the value straight back.
 */
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.Common.Interfaces.Enums;
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace TeltaTia.App.FenbeBex.Core.Converters
{
    public class SetToBoldConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            MatchItemViewModel vm = value as MatchItemViewModel;
            if (vm == null)
                return FontStyleAttributes.Normal;

            // A null parameter falls through to the default branch, while a parameter of any type
            // other than string throws here, before the switch is reached.
            string converterType = (string)parameter;

            switch (converterType)
            {
                // Each case compares one player's score with the other player's score in the same
                // set using a strict greater-than, so a tie such as 6-6 leaves both cells normal,
                // while 6-4 in set one makes Score1Set1 bold and Score2Set1 normal.
                case "Score1Set1":
                    {
                        return vm.Score1Set1 > vm.Score2Set1 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score2Set1":
                    {
                        return vm.Score2Set1 > vm.Score1Set1 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score1Set2":
                    {
                        return vm.Score1Set2 > vm.Score2Set2 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score2Set2":
                    {
                        return vm.Score2Set2 > vm.Score1Set2 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score1Set3":
                    {
                        return vm.Score1Set3 > vm.Score2Set3 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score2Set3":
                    {
                        return vm.Score2Set3 > vm.Score1Set3 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score1Set4":
                    {
                        return vm.Score1Set4 > vm.Score2Set4 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score2Set4":
                    {
                        return vm.Score2Set4 > vm.Score1Set4 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score1Set5":
                    {
                        return vm.Score1Set5 > vm.Score2Set5 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                case "Score2Set5":
                    {
                        return vm.Score2Set5 > vm.Score1Set5 ? FontStyleAttributes.Bold : FontStyleAttributes.Normal;
                    }
                // Unknown parameter names, including a typo in the binding, silently give the
                // normal style rather than an error.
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
