/*
 * A pager adapter backed by two parallel lists, one of fragments and one of tab titles, filled in
 * order through AddFragment. Each index in one list matches the same index in the other, and Count
 * follows the fragment list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Support.V13.App;
using Java.Lang;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    public class CustomViewPagerAdapter : FragmentPagerAdapter
    {
        private readonly List<Fragment> _fragmentList = new List<Fragment>();
        private readonly List<string> _fragmentTitleList = new List<string>();

        public CustomViewPagerAdapter(FragmentManager fragmentManager)
            : base(fragmentManager)
        {
        }

        public override int Count => _fragmentList.Count;

        public override Fragment GetItem(int position)
        {
            return _fragmentList[position];
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new String(_fragmentTitleList[position]);
        }

        /// <summary>
        /// Both lists are filled before NotifyDataSetChanged, so the pager sees the new page count
        /// and its title together.
        /// </summary>
        public void AddFragment(Fragment fragment, string title)
        {
            _fragmentList.Add(fragment);
            _fragmentTitleList.Add(title);
            NotifyDataSetChanged();
        }
    }
}
