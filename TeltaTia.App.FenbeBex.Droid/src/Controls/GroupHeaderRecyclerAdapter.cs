using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    /// <summary>
    /// Flattens the groups of the source into one list: each group itself becomes a header row,
    /// followed by one row per child.
    /// </summary>
    public class GroupHeaderRecyclerAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Holds headers and children in display order; every position the adapter reports indexes
        /// into this list.
        /// </summary>
        private List<object> Data { get; }
        public GroupHeaderRecyclerAdapter()
        {
            Data = new List<object>();
        }

        /// <summary>
        /// Flattens the groups a new source already holds.
        /// </summary>
        protected override void SetItemsSource(IEnumerable value)
        {
            base.SetItemsSource(value);
            OnItemsSourceCollectionChanged(value, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.Action != NotifyCollectionChangedAction.Add)
            {
                // Reset, Remove, Replace and Move flatten the whole source again, so the rows
                // always follow the groups it holds.
                Data.Clear();
                foreach (var item in ItemsSource ?? new object[0])
                {
                    Data.Add(item);
                    if (item is IList)
                        Data.AddRange(((IList)item).Cast<object>());
                }
                NotifyDataSetChanged(e);
            }

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // The new rows go in front of the header of the group that follows them in the
                // source, or at the end.
                var following = ItemsSource.Cast<object>().ElementAtOrDefault(e.NewStartingIndex + e.NewItems.Count);
                var position = following == null ? Data.Count : Data.IndexOf(following);
                foreach (var item in e.NewItems)
                {
                    //HACK: store in plain list
                    Data.Insert(position, item);
                    // Each row is announced as soon as it is inserted, so the index reported
                    // always matches its slot in Data.
                    NotifyItemInserted(position++);

                    // Only IList items get their children expanded; any other item becomes a
                    // single row.
                    if (item is IList)
                    {
                        var list = item as IList;
                        foreach (var child in list)
                        {
                            Data.Insert(position, child);
                            NotifyItemInserted(position++);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts flattened rows, not the groups in the bound ItemsSource.
        /// </summary>
        public override int ItemCount => Data.Count();

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((GroupHeaderRecyclerItem)holder).DataContext = GetItem(position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new GroupHeaderRecyclerItem(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        /// <summary>
        /// Reads from the flattened list, so a position can return either a group (header) or a
        /// child.
        /// </summary>
        public override object GetItem(int position)
        {
            return Data[position];
        }
    }

    public class GroupHeaderRecyclerItem : MvxRecyclerViewHolder
    {
        public GroupHeaderRecyclerItem(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
        }
    }
}
