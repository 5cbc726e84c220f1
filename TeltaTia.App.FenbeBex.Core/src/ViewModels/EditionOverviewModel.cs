using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;
using TeltaTia.App.FenbeBex.Core.Services;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    /// <summary>
    /// Loads the phases of one event and files the event's matches under them.
    /// </summary>
    public class EditionOverviewModel : UiBaseViewModel
    {
        private EditionItemViewModel _edition;

        /// <summary>
        /// Raised on the UI thread once loading ends, whether it succeeded or failed.
        /// </summary>
        public event EventHandler PhasesLoaded;

        public EditionOverviewModel()
        {
            Phases = new ObservableCollection<PhaseOverviewViewModel>();
        }

        #region Public Functions

        public async void Load()
        {
            // IsInitialized is set only on the no-network path, so after that Load never retries
            // until it is reset, as the refresh does.
            if (IsBusy || IsInitialized)
                return;

            // ensure that there is an active (internet) network connection
            if (!DeviceInformation.Instance.Properties.IsNetworkAvailable)
            {
                IsInitialized = true;
                await UiDialog.Instance.Dialogs.Alert("No active network detected",
                    "FenbeBex can't retrieve the event information without active network connection.");
                return;
            }

            // IsBusy is raised here, on the calling (UI) thread, so a second Load returns at once.
            IsBusy = true;
            // The work runs off the UI thread; every change to Phases or a phase's Matches is
            // marshalled back with OnUiThread because the collections are bound to the view.
            Task.Run(async () =>
            {
                OnUiThread(() =>
                {
                    Phases.Clear();
                });
                try
                {
                    // retrieve all phases of the event (eg. Tournament, Qualifications, Round of 16, Quarterfinals, Semifinals, Final)
                    var phaseList = await GracenoteDataService.GetPhaseList(EventPhaseId, GracenoteDataService.English);
                    // The phases are also kept here, so the matches below are filed against them
                    // while the adds to the bound Phases may still be queued on the UI thread.
                    var phases = new List<PhaseOverviewViewModel>();
                    foreach (var p in phaseList)
                    {
                        // create (pseudo) phase overview and add it to the collection
                        // the collection will be bound to the view that is populated with sections and pages
                        var phase = new PhaseOverviewViewModel {Phase = p};
                        phases.Add(phase);
                        OnUiThread(() =>
                        {
                            Phases.Add(phase);
                        });
                    }

                    // retrieve list of matches of the event and order them by (internal) match number
                    var matchList = await GracenoteDataService.GetMatchesByEdition(EventPhaseId, GracenoteDataService.English);
                    // assign each match to the corresponding phase/page
                    foreach (var match in matchList.OrderBy(m => m.MatchNr).ToList())
                    {
                        foreach (var phase in phases)
                        {
                            // A match is filed under each phase with the same PhaseId; a match
                            // with no matching phase is dropped without notice.
                            if (!match.PhaseId.Equals(phase.Phase.PhaseId))
                                continue;
                            OnUiThread(() =>
                            {
                                phase.Matches.Add(match);
                            });
                        }
                    }
                }
                catch (Exception) // General error handling: display failure 
                {
                    OnUiThread(async () =>
                    {
                        await UiDialog.Instance.Dialogs.Alert("Event failure", "Loading the event has failed. Please try again.");
                    });
                }

                // Runs after both success and failure, so busy state always clears and
                // PhasesLoaded is always raised.
                OnUiThread(() =>
                {
                    // remove 'busy' state after loading the event is done
                    // this also populates the (horizontal) scroll menu
                    IsBusy = false;
                    // notify the view it can notify the information page
                    OnPhasesLoaded();
                });
            });
        }

        #endregion

        #region Phases property

        public ObservableCollection<PhaseOverviewViewModel> Phases { get; }

        #endregion

        #region Edition property
        public EditionItemViewModel Edition
        {
            get { return _edition; }
            set { SetField(ref _edition, value); }
        }
        #endregion

        /// <summary>
        /// Passed as-is to the data service for both the phase list and the match list.
        /// </summary>
        public string EventPhaseId { get; set; }
        
        public bool IsInitialized { get; set; }

        protected virtual void OnPhasesLoaded()
        {
            PhasesLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
