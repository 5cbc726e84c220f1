/*
 * Checks core rules that need no server: how long a CacheItem stays valid and how it is cleared,
 * the ordered joining in CryptoService.SecureString, and four converters that highlight a score or
 * a winner. The colour converters are judged by the alpha of the MvxColor they return and the bold
 * converters by the FontStyleAttributes value they return. Both kinds are called through the two
 * helpers at the end, which pass a null culture.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;
using TeltaTia.App.FenbeBex.Core.Common;
using TeltaTia.App.FenbeBex.Core.Converters;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.Common.Interfaces.Enums;
using Xunit;

namespace FenbeBex.Tests.Core
{
    /// <summary>
    /// The core's own rules that need no server: the cache item, the key assembly and the four
    /// highlighting converters.
    /// </summary>
    public class CoreRulesTests
    {
        /// <summary>
        /// Alpha values the colour converters are expected to return: Dim for a side that is not
        /// highlighted, Bright for one that is.
        /// </summary>
        private const int Dim = 177;
        private const int Bright = 235;

        [Fact]
        public void CacheItemIsValidOnlyWithinItsDurationAfterBeingCached()
        {
            // A new item has no cache time, so it is not valid.
            var item = new CacheItem<string>();
            Assert.False(item.IsValidCache);

            // An item cached 59 minutes ago is still valid and one cached 61 minutes ago is not,
            // so the validity window lies between those two ages.
            item.CacheTime = DateTime.Now.AddMinutes(-59);
            Assert.True(item.IsValidCache);

            item.CacheTime = DateTime.Now.AddMinutes(-61);
            Assert.False(item.IsValidCache);
        }

        [Fact]
        public void ClearCacheEmptiesListsInPlaceAndResetsOtherData()
        {
            // A list is emptied in place rather than replaced. The same instance stays in
            // CachedData with no items, and the item stops being valid.
            var list = new List<int> { 1, 2 };
            var listItem = new CacheItem<List<int>> { CachedData = list, CacheTime = DateTime.Now };
            listItem.ClearCache();
            Assert.Same(list, listItem.CachedData);
            Assert.Empty(list);
            Assert.False(listItem.IsValidCache);

            // Data that is not a list is dropped, and both the data and the cache time become
            // null.
            var textItem = new CacheItem<string> { CachedData = "x", CacheTime = DateTime.Now };
            textItem.ClearCache();
            Assert.Null(textItem.CachedData);
            Assert.Null(textItem.CacheTime);
        }

        [Fact]
        public void SecureStringJoinsThePartsInTheGivenOrderAndChecksTheLengths()
        {
            // Each index picks the part at that position, so indices 2, 0, 1 pick c, a, b and give
            // cab. Two parts with only one index throw.
            Assert.Equal("cab", CryptoService.SecureString(new[] { "a", "b", "c" }, new[] { 2, 0, 1 }));
            Assert.Throws<ArgumentException>(() => CryptoService.SecureString(new[] { "a", "b" }, new[] { 0 }));
        }

        [Fact]
        public void SetToColorBrightensOnlyTheStrictlyHigherScoreOfTheSet()
        {
            // Side 1 wins set 2 by 6 to 4, and set 3 is tied 5 to 5. The parameter names the score
            // property to judge.
            var match = new MatchItemViewModel { Score1Set2 = 6, Score2Set2 = 4, Score1Set3 = 5, Score2Set3 = 5 };

            Assert.Equal(Bright, Alpha(new SetToColorConverter(), match, "Score1Set2"));
            Assert.Equal(Dim, Alpha(new SetToColorConverter(), match, "Score2Set2"));
            // A tie, a property that does not exist and a value that is not a match all give the
            // dim alpha.
            Assert.Equal(Dim, Alpha(new SetToColorConverter(), match, "Score1Set3"));
            Assert.Equal(Dim, Alpha(new SetToColorConverter(), match, "Score9Set9"));
            Assert.Equal(Dim, Alpha(new SetToColorConverter(), "not a match", "Score1Set2"));
        }

        [Fact]
        public void SetToBoldMakesOnlyTheStrictlyHigherScoreOfTheSetBold()
        {
            // Side 2 wins set 5 by 6 to 3, and set 1 is tied 6 to 6.
            var match = new MatchItemViewModel { Score1Set5 = 3, Score2Set5 = 6, Score1Set1 = 6, Score2Set1 = 6 };

            Assert.Equal(FontStyleAttributes.Bold, Convert(new SetToBoldConverter(), match, "Score2Set5"));
            Assert.Equal(FontStyleAttributes.Normal, Convert(new SetToBoldConverter(), match, "Score1Set5"));
            // The tie, a parameter that is not a set score and a null match all stay normal.
            Assert.Equal(FontStyleAttributes.Normal, Convert(new SetToBoldConverter(), match, "Score2Set1"));
            Assert.Equal(FontStyleAttributes.Normal, Convert(new SetToBoldConverter(), match, "Winner"));
            Assert.Equal(FontStyleAttributes.Normal, Convert(new SetToBoldConverter(), null, "Score2Set5"));
        }

        [Fact]
        public void ValueEqualsToColorBrightensTheSideWhoseNumberIsTheWinner()
        {
            // The value is the winner's side number and the parameter is the side being drawn.
            // Only a boxed uint equal to the parsed parameter is brightened, so the int 2 stays
            // dim even though it equals 2.
            Assert.Equal(Bright, Alpha(new ValueEqualsToColorConverter(), 2u, "2"));
            Assert.Equal(Dim, Alpha(new ValueEqualsToColorConverter(), 2u, "1"));
            Assert.Equal(Dim, Alpha(new ValueEqualsToColorConverter(), 2, "2"));
            Assert.Equal(Dim, Alpha(new ValueEqualsToColorConverter(), 2u, "3"));
        }

        [Fact]
        public void ValueEqualsToBoldMakesTheSideWhoseNumberIsTheWinnerBold()
        {
            // Side 1 is the winner. A different side, a null winner and a parameter that is not a
            // number all stay normal.
            Assert.Equal(FontStyleAttributes.Bold, Convert(new ValueEqualsToBoldConverter(), 1u, "1"));
            Assert.Equal(FontStyleAttributes.Normal, Convert(new ValueEqualsToBoldConverter(), 1u, "2"));
            Assert.Equal(FontStyleAttributes.Normal, Convert(new ValueEqualsToBoldConverter(), null, "1"));
            Assert.Equal(FontStyleAttributes.Normal, Convert(new ValueEqualsToBoldConverter(), 1u, "x"));
        }

        /// <summary>
        /// Casts the converter's result to MvxColor and returns its alpha. The colour base class
        /// ignores the target type, and the culture is null.
        /// </summary>
        private static int Alpha(IMvxValueConverter converter, object value, string parameter)
        {
            return ((MvxColor)converter.Convert(value, typeof(object), parameter, null)).A;
        }

        /// <summary>
        /// Returns the result unconverted, so Assert.Equal compares the boxed FontStyleAttributes
        /// value.
        /// </summary>
        private static object Convert(IMvxValueConverter converter, object value, string parameter)
        {
            return converter.Convert(value, typeof(object), parameter, null);
        }
    }
}
