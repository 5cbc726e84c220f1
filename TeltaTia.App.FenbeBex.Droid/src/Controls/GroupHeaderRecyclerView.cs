/*
 * A recycler view subclass whose two-argument constructor, used when it is inflated from XML,
 * installs a new GroupHeaderRecyclerAdapter. The other constructors pass the style and adapter
 * straight to MvxRecyclerView.
 */
using Android.Content;
using Android.Util;
using TeltaTia.App.FenbeBex.Droid.Animations;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    public class GroupHeaderRecyclerView : MvxRecyclerView
    {
        public GroupHeaderRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs, -1, new GroupHeaderRecyclerAdapter())
        {
        }

        public GroupHeaderRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public GroupHeaderRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle, adapter)
        {
        }
    }
}
