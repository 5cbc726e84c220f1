/*
 * Pairs one PhaseItemViewModel with the matches filed under it. Matches is created once in the
 * constructor, and EditionOverviewModel adds to it on the UI thread, so a view keeps the same
 * bound collection while it fills.
 */
using System.Collections.ObjectModel;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class PhaseOverviewViewModel : BaseViewModel
    {
        private PhaseItemViewModel _phase;

        public PhaseOverviewViewModel()
        {
            Matches = new ObservableCollection<MatchItemViewModel>();
        }

        #region Matches property

        public ObservableCollection<MatchItemViewModel> Matches { get; }

        #endregion

        #region Phase property

        public PhaseItemViewModel Phase
        {
            get { return _phase; }
            set { SetField(ref _phase, value); }
        }

        #endregion
    }
}
