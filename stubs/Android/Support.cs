// Stand-in for the Android support libraries v4, v7, v13 and Design (their Xamarin packages are not
// served here): the pager, drawer, toolbar, recycler view, navigation view, tabs, action bar toggle
// and alert dialog the app uses, playing Android's part plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.StandIn;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    /// <summary>Gravity constants.</summary>
    public static class GravityCompat
    {
        public const int Start = 8388611;
    }

    /// <summary>Supplies the pages and titles of a pager.</summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal ViewPager Pager { get; set; }

        public abstract int Count { get; }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }

        /// <summary>Rebuilds the pager's pages.</summary>
        public void NotifyDataSetChanged()
        {
            Pager?.Populate();
        }

        internal abstract View InstantiateItem(ViewGroup container, int position);

        internal abstract void SetPrimaryItem(int position);
    }

    /// <summary>
    /// Shows one page of its adapter at a time; all pages are built as soon as the adapter has them.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter _adapter;
        private IPageTransformer _transformer;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null)
                    _adapter.Pager = null;
                _adapter = value;
                CurrentItem = 0;
                if (_adapter != null)
                    _adapter.Pager = this;
                Populate();
            }
        }

        public int CurrentItem { get; private set; }

        public int OffscreenPageLimit { get; set; } = 1;

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            var count = _adapter?.Count ?? 0;
            item = Math.Max(0, Math.Min(item, count - 1));
            if (count == 0 || item == CurrentItem)
                return;
            CurrentItem = item;
            Transform();
            _adapter.SetPrimaryItem(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer)
        {
            _transformer = transformer;
        }

        internal void Populate()
        {
            var count = _adapter?.Count ?? 0;
            SetChildren(Enumerable.Range(0, count).Select(i => _adapter.InstantiateItem(this, i)));
            CurrentItem = Math.Max(0, Math.Min(CurrentItem, count - 1));
            if (count > 0)
                _adapter.SetPrimaryItem(CurrentItem);
            Transform();
        }

        private void Transform()
        {
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) != null)
                    _transformer?.TransformPage(GetChildAt(i), i - CurrentItem);
        }

        /// <summary>Transforms pages as they scroll.</summary>
        public interface IPageTransformer
        {
            void TransformPage(View page, float position);
        }

        /// <summary>The page that became current.</summary>
        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>
    /// A screen with drawers: its first child is the content, the others are drawers shown while open.
    /// </summary>
    public class DrawerLayout : ViewGroup
    {
        private bool _open;
        private bool _laidOut;

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void AddDrawerListener(IDrawerListener listener)
        {
        }

        public void OpenDrawer(int gravity)
        {
            _open = true;
        }

        /// <summary>Closes the drawers; before the first layout there is nothing to slide, so they stay as they are.</summary>
        public void CloseDrawers()
        {
            if (_laidOut)
                _open = false;
        }

        public bool IsDrawerOpen(int drawerGravity)
        {
            return _open;
        }

        internal override void Layout()
        {
            _laidOut = true;
            base.Layout();
        }

        /// <summary>Hears the drawer.</summary>
        public interface IDrawerListener
        {
        }
    }
}

namespace Android.Support.V13.App
{
    using Android.Support.V4.View;

    /// <summary>Pages made of fragments, added to the activity's fragment manager as they are built.</summary>
    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            _fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);

        internal override Android.Views.View InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            if (fragment.Activity == null)
                _fragmentManager.Add(container, fragment);
            return fragment.View;
        }

        internal override void SetPrimaryItem(int position)
        {
            // Only the current page's fragment adds its items to the options menu.
            for (var i = 0; i < Count; i++)
                GetItem(i).SetMenuVisibility(i == position);
        }
    }
}

namespace Android.Support.V7.Widget
{
    /// <summary>The app bar.</summary>
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>
    /// A list whose rows come from its adapter: after each change it lays out a row per item,
    /// creating and binding view holders on the main thread.
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        private readonly List<ViewHolder> _holders = new List<ViewHolder>();
        private Adapter _adapter;
        private bool _layoutPending;

        public RecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs)
        {
        }

        public bool HasFixedSize { get; set; }

        public Adapter GetAdapter()
        {
            return _adapter;
        }

        public void SetAdapter(Adapter adapter)
        {
            if (_adapter != null)
                _adapter.Changed -= RequestLayout;
            _adapter = adapter;
            _adapter.Changed += RequestLayout;
            RequestLayout();
        }

        public void SetLayoutManager(LayoutManager layout)
        {
        }

        public void SetItemAnimator(ItemAnimator animator)
        {
        }

        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            return position >= 0 && position < _holders.Count ? _holders[position] : null;
        }

        private void RequestLayout()
        {
            if (_layoutPending)
                return;
            _layoutPending = true;
            if (Looper.MainLooper == null)
                Layout();
            else
                new Handler(Looper.MainLooper).Post(Layout);
        }

        private void Layout()
        {
            _layoutPending = false;
            var count = _adapter?.ItemCount ?? 0;
            for (var position = 0; position < count; position++)
            {
                var viewType = _adapter.GetItemViewType(position);
                if (position < _holders.Count && _holders[position].ItemViewType == viewType)
                {
                    _adapter.OnBindViewHolder(_holders[position], position);
                    continue;
                }
                var holder = _adapter.OnCreateViewHolder(this, viewType);
                holder.ItemViewType = viewType;
                _adapter.OnBindViewHolder(holder, position);
                if (position < _holders.Count)
                    _holders[position] = holder;
                else
                    _holders.Add(holder);
            }
            _holders.RemoveRange(count, _holders.Count - count);
            SetChildren(_holders.Select(h => h.ItemView));
        }

        /// <summary>Supplies the rows of a recycler view.</summary>
        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position)
            {
                return 0;
            }

            public void NotifyDataSetChanged()
            {
                Changed?.Invoke();
            }

            public void NotifyItemInserted(int position)
            {
                Changed?.Invoke();
            }
        }

        /// <summary>Holds one row's view.</summary>
        public class ViewHolder : Java.Lang.Object
        {
            public ViewHolder(Android.Views.View itemView)
            {
                ItemView = itemView;
            }

            public Android.Views.View ItemView { get; }

            public int ItemViewType { get; internal set; }
        }

        /// <summary>Arranges the rows.</summary>
        public abstract class LayoutManager : Java.Lang.Object
        {
        }

        /// <summary>Animates rows; here it only holds its duration.</summary>
        public abstract class ItemAnimator : Java.Lang.Object
        {
            public long AddDuration { get; set; }
        }
    }

    /// <summary>Arranges rows in a column.</summary>
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    using Android.Support.V4.View;

    /// <summary>A drawer's menu (app:menu), whose chosen item is reported to its listener.</summary>
    public class NavigationView : ViewGroup
    {
        private IOnNavigationItemSelectedListener _listener;

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menu = attrs?.GetAttributeValue("http://schemas.android.com/apk/res-auto", "menu");
            if (menu != null)
                new MenuInflater(context).Inflate(context.Resources.ResolveId(menu), Menu);
        }

        public IMenu Menu { get; } = new Menu();

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
        {
            _listener = listener;
        }

        public void SetCheckedItem(int id)
        {
            for (var i = 0; i < Menu.Size(); i++)
                Menu.GetItem(i).SetChecked(Menu.GetItem(i).ItemId == id);
        }

        /// <summary>Chooses an item, as a tap does; an item the listener accepts becomes checked.</summary>
        public void SelectItem(int id)
        {
            if (_listener != null && _listener.OnNavigationItemSelected(Menu.FindItem(id)))
                SetCheckedItem(id);
        }

        /// <summary>Hears the chosen item.</summary>
        public interface IOnNavigationItemSelectedListener
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }
    }

    /// <summary>The tabs of a pager: one per page of its adapter, titled by it.</summary>
    public class TabLayout : ViewGroup
    {
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewPager Pager { get; private set; }

        public void SetupWithViewPager(ViewPager viewPager)
        {
            Pager = viewPager;
        }
    }
}

namespace Android.Support.V7.App
{
    using Android.Support.V4.Widget;
    using Toolbar = Android.Support.V7.Widget.Toolbar;

    /// <summary>An activity with an app bar.</summary>
    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportActionBar = new ActionBar();
        }
    }

    /// <summary>The app bar's settings.</summary>
    public class ActionBar : Java.Lang.Object
    {
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public void SetHomeButtonEnabled(bool enabled)
        {
        }
    }

    /// <summary>Ties the app bar's home button to a drawer: the button toggles it.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        private readonly DrawerLayout _drawerLayout;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawerLayout = drawerLayout;
        }

        public void SyncState()
        {
        }

        public void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item?.ItemId != Android.Resource.Id.Home)
                return false;
            if (_drawerLayout.IsDrawerOpen(Android.Support.V4.View.GravityCompat.Start))
                _drawerLayout.CloseDrawers();
            else
                _drawerLayout.OpenDrawer(Android.Support.V4.View.GravityCompat.Start);
            return true;
        }
    }

    /// <summary>A dialog shown on the device until it is dismissed.</summary>
    public class AlertDialog : Java.Lang.Object
    {
        private EventHandler<DialogClickEventArgs> _positive;

        private AlertDialog()
        {
        }

        public event EventHandler CancelEvent;

        public event EventHandler DismissEvent;

        public string Title { get; private set; }

        public string Message { get; private set; }

        public string PositiveButton { get; private set; }

        public void Show()
        {
            Device.Show(this);
        }

        public void Dismiss()
        {
            if (!Device.Dialogs.Contains(this))
                return;
            Device.Hide(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Taps the positive button, which closes the dialog.</summary>
        public void ClickPositive()
        {
            _positive?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
        }

        /// <summary>Cancels the dialog, as Back does.</summary>
        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        /// <summary>Builds an alert dialog.</summary>
        public class Builder
        {
            private readonly Context _context;
            private readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.PositiveButton = _context.GetString(textId);
                _dialog._positive = handler;
                return this;
            }

            public AlertDialog Create()
            {
                return _dialog;
            }
        }
    }
}
