/*
 * A fragment bound to a PhaseOverviewViewModel that inflates the MatchesByPhase layout. It sets up
 * the MatchList recycler with a vertical linear layout manager and a scale-in-from-bottom
 * animation for added items.
 */
using Android.Support.V7.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.FullFragging.Fragments;
using MvvmCross.Droid.Support.V7.RecyclerView;
using RecyclerViewAnimators.Animators;

namespace TeltaTia.App.FenbeBex.Droid.Fragments
{
    public class MatchesByPhaseOverview : MvxFragment<PhaseOverviewViewModel>
    {
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.MatchesByPhase, container, false);

            var matchesList = view.FindViewById<MvxRecyclerView>(Resource.Id.MatchList);
            // Tells the recycler that its own size does not depend on the adapter's contents, so
            // item changes need not re-measure it.
            matchesList.HasFixedSize = true;
            matchesList.SetLayoutManager(new LinearLayoutManager(view.Context));
            // AddDuration is in milliseconds, so each added row animates for 200 ms.
            matchesList.SetItemAnimator(new ScaleInBottomAnimator { AddDuration = 200 });
            
            return view;
        }
    }
}
