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
    /// Flattens each added group into one list: the group itself becomes a header row, followed by
    /// one row per child.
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

        protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Reset clears the flattened rows, so items must arrive again through Add events
                // to reappear.
                Data.Clear();
                NotifyDataSetChanged(e);
            }

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    //HACK: store in plain list
                    Data.Add(item);
                    // Each row is announced as soon as it is appended, so the index reported
                    // always matches its slot in Data.
                    NotifyItemInserted(Data.Count - 1);

                    // Only IList items get their children expanded; any other item becomes a
                    // single row.
                    if (item is IList)
                    {
                        var list = item as IList;
                        foreach (var child in list)
                        {
                            Data.Add(child);
                            NotifyItemInserted(Data.Count - 1);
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
            ((GroudHeaderRecyclerItem)holder).DataContext = GetItem(position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new GroudHeaderRecyclerItem(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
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

    public class GroudHeaderRecyclerItem : MvxRecyclerViewHolder
    {
        public GroudHeaderRecyclerItem(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
        }
    }
}
