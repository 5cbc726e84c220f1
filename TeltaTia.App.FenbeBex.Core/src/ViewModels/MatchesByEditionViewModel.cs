/*
 * One competition in the live scores list: header labels plus an ObservableCollection of phase
 * groups.
 */
using System.Collections.ObjectModel;
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class MatchesByEditionViewModel : BaseViewModel
    {
        // Constructor
        public MatchesByEditionViewModel()
        {
            Items = new ObservableCollection<PhaseGroupViewModel>();
        }
        
        public string Title { get; set; }
        public string Description { get; set; }
        public string Country { get; set; }
        public string City { get; set; }

        /// <summary>
        /// Get-only and created in the constructor, so bindings always see the same collection
        /// instance.
        /// </summary>
        public ObservableCollection<PhaseGroupViewModel> Items { get; }
    }
}
