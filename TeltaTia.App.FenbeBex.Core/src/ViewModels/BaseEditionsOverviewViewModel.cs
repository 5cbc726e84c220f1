/*
 * Base for overview screens that list competitions: subclasses override Load to refill Editions,
 * which the constructor creates once so views can bind to it throughout, and SelectedItem holds
 * the chosen entry.
 */
using System.Collections.ObjectModel;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public abstract class BaseEditionsOverviewViewModel : UiBaseViewModel
    {
        private MatchesByEditionViewModel _selectedItem;

        protected BaseEditionsOverviewViewModel()
        {
            Editions = new ObservableCollection<MatchesByEditionViewModel>();
        }

        /// <summary>
        /// Does nothing here; the today's results and schedule overviews call it first and then
        /// clear and refill Editions themselves.
        /// </summary>
        public virtual void Load()
        {
        }

        #region Editions property

        public ObservableCollection<MatchesByEditionViewModel> Editions { get; }

        #endregion

        #region SelectedItem property

        public MatchesByEditionViewModel SelectedItem
        {
            get { return _selectedItem; }
            set { SetField(ref _selectedItem, value); }
        }

        #endregion
    }
}
