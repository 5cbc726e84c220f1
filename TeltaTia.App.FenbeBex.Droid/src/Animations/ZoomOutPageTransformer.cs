using Android.Support.V4.View;
using Android.Views;
using System;

namespace TeltaTia.App.FenbeBex.Droid.Animations
{
    /// <summary>
    /// Page transformer: pages shrink and fade as they move away from the centre.
    /// </summary>
    public class ZoomOutPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        private static readonly float MinScale = 0.85f;
        private static readonly float MinAlpha = 0.5f;

        public void TransformPage(View view, float position)
        {
            int pageWidth = view.Width;
            int pageHeight = view.Height;

            if (position < -1) // off left screen
            {
                view.Alpha = 0;
            }
            else if (position <= 1) // middle of screen
            {
                // Modify the default slide transition to shrink the page as well
                var scaleFactor = Math.Max(MinScale, 1 - Math.Abs(position));
                var vertMargin = pageHeight * (1 - scaleFactor) / 2;
                var horzMargin = pageWidth * (1 - scaleFactor) / 2;
                // The offset pulls the shrunken page back toward the centre on either side.
                if (position < 0)
                {
                    view.TranslationX = horzMargin - vertMargin / 2;
                }
                else
                {
                    view.TranslationX = -horzMargin + vertMargin / 2;
                }

                // Scale the page down (between MinScale and 1)
                view.ScaleX = scaleFactor;
                view.ScaleY = scaleFactor;

                // Fade the page relative to its size.
                view.Alpha = MinAlpha + (scaleFactor - MinScale) / (1 - MinScale) * (1 - MinAlpha);
            }
            else
            {
                view.Alpha = 0;
            }
        }
    }
}
