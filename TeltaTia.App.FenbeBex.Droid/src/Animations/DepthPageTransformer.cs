using System;
using Android.Support.V4.View;
using Android.Views;

namespace TeltaTia.App.FenbeBex.Droid.Animations
{
    /// <summary>
    /// Page transformer: pages on the left stay in place while the page on the right fades, shrinks
    /// and is held in place under it.
    /// </summary>
    public class DepthPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        private const float MinScale = 0.85f;

        /// <summary>
        /// http://developer.android.com/guide/topics/graphics/view-animation.html#view-pager-animation
        /// -1 then the page is off the screen to the left: [position = -1]
        /// 
        /// Sliding from page 2 to page 1: [position from -1 to 0]
        /// Sliding from page 1 to page 2: [position from 0 to 1]
        /// 
        /// 0 then the page is centered: [position = 0]
        /// 
        /// 1 then the page is off the screen to the right: [position = position]
        /// </summary>
        /// <param name="view">The page view.</param>
        /// <param name="position">The current normalized position of the page.</param>
        public void TransformPage(View view, float position)
        {
            int pageWidth = view.Width;

            // Pages beyond one width to the left are hidden.
            if (position < -1) // off left screen
            {
                view.Alpha = 0;
            }
            else if (position <= 0) // middle left screen
            {
                view.Alpha = 1;
                view.TranslationX = 0;
                view.ScaleX = 1;
                view.ScaleY = 1;

            }
            else if (position <= 1) // middle right screen
            {
                view.Alpha = 1 - position;
                // This cancels the default slide, so the page stays put while it fades. With a
                // width of 1000 and a position of 0.5, the offset is -500.
                view.TranslationX = pageWidth * -position;

                // Scale the page down (between MinScale and 1)
                var scaleFactor = MinScale + (1 - MinScale) * (1 - Math.Abs(position));
                view.ScaleX = scaleFactor;
                view.ScaleY = scaleFactor;

            }
            else // off right screen
            {
                // Pages beyond one width to the right are hidden.
                view.Alpha = 0;
            }
        }
    }
}
