/*
 * Chooses the colour of one score cell of a match row by the same rule as SetToBoldConverter. The
 * row's MatchItemViewModel is the value, and the parameter names a player and a set. The cell is
 * bright only when that player's score in that set is strictly higher than the opponent's. It
 * derives from the MvvmCross colour converter base, so this Convert returns an MvxColor rather
 * than a native colour.
 */
using TeltaTia.App.FenbeBex.Core.ViewModels;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;
using System;
using System.Globalization;

namespace TeltaTia.App.FenbeBex.Core.Converters
{
    public class SetToColorConverter : MvvmCross.Plugins.Color.MvxColorValueConverter
    {
        protected override MvxColor Convert(object value, object parameter, CultureInfo culture)
        {
            MatchItemViewModel vm = value as MatchItemViewModel;
            // These are the same two colour values that ValueEqualsToColorConverter uses. Both are
            // created on every call and differ only in their last argument.
            MvxColor dim = new MvxColor(255, 255, 255, 177);
            MvxColor bright = new MvxColor(255, 255, 255, 235);

            // A value that is not a MatchItemViewModel, including null, falls back to the dim
            // colour, so a row without a bound model never shows a highlight.
            if (vm == null)
                return dim;

            // A null parameter reaches the default branch, while a non-string parameter throws on
            // this cast.
            string converterType = (string)parameter;

            switch (converterType)
            {
                // Ties stay dim on both sides: with 6-6 in set one neither Score1Set1 nor
                // Score2Set1 is bright, while with 7-5 only Score1Set1 is bright.
                case "Score1Set1":
                    {
                        if (vm.Score1Set1 > vm.Score2Set1)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score2Set1":
                    {
                        if (vm.Score2Set1 > vm.Score1Set1)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score1Set2":
                    {
                        if (vm.Score1Set2 > vm.Score2Set2)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score2Set2":
                    {
                        if (vm.Score2Set2 > vm.Score1Set2)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score1Set3":
                    {
                        if (vm.Score1Set3 > vm.Score2Set3)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score2Set3":
                    {
                        if (vm.Score2Set3 > vm.Score1Set3)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score1Set4":
                    {
                        if (vm.Score1Set4 > vm.Score2Set4)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score2Set4":
                    {
                        if (vm.Score2Set4 > vm.Score1Set4)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score1Set5":
                    {
                        if (vm.Score1Set5 > vm.Score2Set5)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                case "Score2Set5":
                    {
                        if (vm.Score2Set5 > vm.Score1Set5)
                            return bright;
                        else
                        {
                            return dim;
                        }
                    }
                // Parameter names outside the ten listed cases, such as a misspelt set name,
                // quietly give the dim colour.
                default:
                    return dim;
            }
        }
    }
}
