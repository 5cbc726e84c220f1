/*
 * Picks a row layout for the grouped match list: lists become group headers, live or finished
 * matches get the result layout, and anything else, including objects that are not matches, gets
 * the schedule layout. GetItemViewType turns an item into one of three view type numbers, and
 * GetItemLayoutId maps that number back to a layout resource.
 */
using System.Collections;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    public class PhaseItemTemplateSelector : IItemTemplateSelector
    {
        private const int MatchResultViewType = 0;
        private const int HeaderViewType = 1;
        private const int MatchViewType = 2;

        public int GetItemViewType(object forItemObject)
        {
            // Group rows are the lists themselves, so any IList counts as a header before the
            // match check.
            if (forItemObject is IList)
            {
                return HeaderViewType;
            }

            var matchViewModel = forItemObject as MatchItemViewModel;
            if (matchViewModel != null)
            {
                if (matchViewModel.Live
                    || matchViewModel.Finished)
                {
                    return MatchResultViewType;
                }
            }

            return MatchViewType;
        }

        public int GetItemLayoutId(int fromViewType)
        {
            switch (fromViewType)
            {
                case MatchResultViewType:
                    return Resource.Layout.LiveMatchItem;

                case HeaderViewType:
                    return Resource.Layout.PhaseGroupHeader;

                case MatchViewType:
                    return Resource.Layout.ScheduleMatchItem;

                // GetItemViewType only ever returns the three numbers above.
                default:
                    throw new System.ArgumentException("Unsupported view type for this adapter");
            }
        }
    }
}
