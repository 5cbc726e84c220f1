/*
 * An MvvmCross recycler view that always uses EditionAdapter, whose view holders give each row a
 * click command. A click hands the row's bound EditionItemViewModel to EditionActivity through its
 * static CurrentEdition and then starts that activity with a scene transition from the row's
 * context.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.App.FenbeBex.Droid.Animations;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    public class EditionRecyclerView : MvxRecyclerView
    {
        public EditionRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs, -1, new EditionAdapter())
        {
        }
    }

    public class EditionAdapter : MvxRecyclerAdapter
    {
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context, so every row binds to its own item.
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder, null);
            return new EditionViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
        }
    }

    public class EditionViewHolder : MvxRecyclerViewHolder
    {
        public EditionViewHolder(Android.Views.View itemView, MvvmCross.Binding.Droid.BindingContext.IMvxAndroidBindingContext context) : base(itemView, context)
        {
            Click = new MvvmCross.Core.ViewModels.MvxCommand(() =>
            {
                var intent = new Intent(itemView.Context, typeof(Views.EditionActivity));

                // This is set before StartActivity so the new activity can read the edition from
                // the static member, not from the intent.
                Views.EditionActivity.CurrentEdition = (EditionItemViewModel) DataContext;

                // The cast requires the item view's context to be an Activity, because
                // MakeSceneTransitionAnimation takes one.
                itemView.Context.StartActivity(intent, 
                    Android.App.ActivityOptions.MakeSceneTransitionAnimation((Android.App.Activity)itemView.Context).ToBundle());
            });
        }
    }
}
