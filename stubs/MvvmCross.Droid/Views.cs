// Stand-in for MvvmCross's Android views (MvvmCross is not served here): the activity that builds its
// view model and binds its layout, fragments, and recycler views whose rows are bound item templates.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Platform;

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    /// <summary>
    /// An activity whose view model is built through the IoC from the type of its most derived
    /// ViewModel property (none where that type is only IMvxViewModel), and whose layout is bound to it.
    /// </summary>
    public class MvxAppCompatActivity : AppCompatActivity, IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        public MvxAppCompatActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public IMvxViewModel ViewModel
        {
            get { return (IMvxViewModel)BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public override void SetContentView(int layoutResID)
        {
            SetContentView(this.BindingInflate(layoutResID, null, false));
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var viewModelType = GetType().GetProperties().Where(p => p.Name == nameof(ViewModel))
                .OrderByDescending(p => Depth(p.DeclaringType)).First().PropertyType;
            if (ViewModel == null && viewModelType != typeof(IMvxViewModel))
                ViewModel = (IMvxViewModel)Mvx.IocConstruct(viewModelType);
            base.OnCreate(savedInstanceState);
        }

        private static int Depth(Type type)
        {
            return type == null ? 0 : 1 + Depth(type.BaseType);
        }
    }
}

namespace MvvmCross.Droid.FullFragging.Fragments
{
    /// <summary>A fragment whose layouts are bound to its view model.</summary>
    public class MvxFragment : Fragment, IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        public MvxFragment()
        {
            BindingContext = new MvxAndroidBindingContext(null, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);

        public IMvxViewModel ViewModel
        {
            get { return (IMvxViewModel)BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }
    }

    /// <summary>A fragment with a view model of type TViewModel.</summary>
    public class MvxFragment<TViewModel> : MvxFragment where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates
{
    /// <summary>Picks each item's view type and the row layout of each view type.</summary>
    public interface IItemTemplateSelector
    {
        int GetItemViewType(object forItemObject);

        int GetItemLayoutId(int fromViewType);
    }

    /// <summary>One row layout for every item (local:MvxItemTemplate).</summary>
    public class MvxDefaultTemplateSelector : IItemTemplateSelector
    {
        private readonly int _itemTemplateId;

        public MvxDefaultTemplateSelector(int itemTemplateId)
        {
            _itemTemplateId = itemTemplateId;
        }

        public int GetItemViewType(object forItemObject) => 0;

        public int GetItemLayoutId(int fromViewType) => _itemTemplateId;
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    using RecyclerView = Android.Support.V7.Widget.RecyclerView;

    /// <summary>An adapter of bound rows.</summary>
    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }

        IItemTemplateSelector ItemTemplateSelector { get; set; }

        IMvxAndroidBindingContext BindingContext { get; set; }
    }

    /// <summary>
    /// A recycler view bound through ItemsSource; its row templates come from local:MvxTemplateSelector
    /// (a type name) or local:MvxItemTemplate (a layout).
    /// </summary>
    public class MvxRecyclerView : RecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0, new MvxRecyclerAdapter())
        {
        }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs, defStyle, new MvxRecyclerAdapter())
        {
        }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle)
        {
            adapter.BindingContext = MvxAndroidBindingContext.Current;
            var selector = attrs?.GetAttributeValue(MvxBindingRegistry.ResAuto, "MvxTemplateSelector");
            var template = attrs?.GetAttributeValue(MvxBindingRegistry.ResAuto, "MvxItemTemplate");
            if (selector != null)
                adapter.ItemTemplateSelector = (IItemTemplateSelector)Activator.CreateInstance(Type.GetType(selector, true));
            else if (template != null)
                adapter.ItemTemplateSelector = new MvxDefaultTemplateSelector(context.Resources.ResolveId(template));
            SetAdapter((Adapter)adapter);
        }

        public IEnumerable ItemsSource
        {
            get { return ((IMvxRecyclerAdapter)GetAdapter()).ItemsSource; }
            set { ((IMvxRecyclerAdapter)GetAdapter()).ItemsSource = value; }
        }
    }

    /// <summary>
    /// Rows for the items of ItemsSource, each inflated from its template and bound to its item; it
    /// follows the source's CollectionChanged.
    /// </summary>
    public class MvxRecyclerAdapter : RecyclerView.Adapter, IMvxRecyclerAdapter
    {
        private IEnumerable _itemsSource;

        public IMvxAndroidBindingContext BindingContext { get; set; }

        public IItemTemplateSelector ItemTemplateSelector { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { SetItemsSource(value); }
        }

        public override int ItemCount => _itemsSource?.Cast<object>().Count() ?? 0;

        public virtual object GetItem(int position)
        {
            return _itemsSource.Cast<object>().ElementAt(position);
        }

        public override int GetItemViewType(int position)
        {
            return ItemTemplateSelector.GetItemViewType(GetItem(position));
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((MvxRecyclerViewHolder)holder).DataContext = GetItem(position);
        }

        public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        protected virtual View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            return bindingContext.BindingInflate(ItemTemplateSelector.GetItemLayoutId(viewType), parent, false);
        }

        /// <summary>Follows the changes of the new source and shows it.</summary>
        protected virtual void SetItemsSource(IEnumerable value)
        {
            if (_itemsSource is INotifyCollectionChanged old)
                old.CollectionChanged -= OnItemsSourceCollectionChanged;
            _itemsSource = value;
            if (_itemsSource is INotifyCollectionChanged current)
                current.CollectionChanged += OnItemsSourceCollectionChanged;
            NotifyDataSetChanged();
        }

        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged(e);
        }
    }

    /// <summary>A bound row; a tap on it runs Click with its data context.</summary>
    public class MvxRecyclerViewHolder : RecyclerView.ViewHolder
    {
        private readonly IMvxAndroidBindingContext _bindingContext;

        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            _bindingContext = context;
            itemView.Click += (sender, args) =>
            {
                if (Click?.CanExecute(DataContext) == true)
                    Click.Execute(DataContext);
            };
        }

        public object DataContext
        {
            get { return _bindingContext.DataContext; }
            set { _bindingContext.DataContext = value; }
        }

        public ICommand Click { get; set; }
    }
}
