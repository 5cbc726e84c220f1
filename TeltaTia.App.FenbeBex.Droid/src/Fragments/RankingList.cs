/*
 * A fragment that shows one ranking list bound to a RankingViewModel. The rows are laid out
 * vertically and added rows slide up into place. It also adds the Help menu to the host's options
 * menu, and the reset entry of that menu clears and reloads the view model.
 */
using Android.Support.V7.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.FullFragging.Fragments;
using MvvmCross.Droid.Support.V7.RecyclerView;
using RecyclerViewAnimators.Animators;

namespace TeltaTia.App.FenbeBex.Droid.Fragments
{
    public class RankingList : MvxFragment<RankingViewModel>
    {
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this call Android does not invoke OnCreateOptionsMenu for this fragment.
            SetHasOptionsMenu(true);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.Ranking, container, false);
          
            // The Ranking layout uses the MatchList id for its recycler.
            var rankingList = view.FindViewById<MvxRecyclerView>(Resource.Id.MatchList);
            rankingList.HasFixedSize = true;
            rankingList.SetLayoutManager(new LinearLayoutManager(view.Context));
            rankingList.SetItemAnimator(new SlideInUpAnimator {AddDuration = 200});
            
            return view;
        }

        public override void OnCreateOptionsMenu(Android.Views.IMenu menu, Android.Views.MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.Help, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            var itemId = item.ItemId;
            if (itemId == Resource.Id.action_reset)
            {
                // Reset runs before Load so the reload starts from a cleared view model; returning
                // true marks the menu item as handled.
                ViewModel.Reset();
                ViewModel.Load();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
