using System;
using System.Linq;
using System.Threading.Tasks;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.Common.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    /// <summary>
    /// Lists today's matches that are neither finished nor live, grouped by competition and then by
    /// phase.
    /// </summary>
    public class TodaysScheduleOverviewViewModel : BaseEditionsOverviewViewModel
    {
        /// <summary>
        /// Load Editions with the upcoming matches of today
        /// </summary>
        public override async void Load()
        {
            // Called first so any shared loading in the base runs before the busy check.
            base.Load();

            // no loading action in case a load action is already in progress
            if (IsBusy)
                return;

            // ensure that there is an active (internet) network connection
            if (!DeviceInformation.Instance.Properties.IsNetworkAvailable)
            {
                await UiDialog.Instance.Dialogs.Alert("No active network detected",
                    "FenbeBex can't retrieve today's schedule without active network connection.");
                return;
            }

            // IsBusy is raised here, on the calling (UI) thread, so a second Load returns at once.
            IsBusy = true;
            // Grouping runs off the UI thread; only adds to the bound collections go through
            // OnUiThread.
            Task.Run(async () =>
            {
                OnUiThread(() =>
                {
                    Editions.Clear();
                });
                try
                {
                    // retrieve all matches of today for all competitions
                    var result = await GracenoteDataService.GetLiveMatchList(GracenoteDataService.English, null, null);
                    // group the matches per competition (eg. Halle, Australian Open or Wimbledon)
                    foreach (var matchesByCompetitionGroup in result.Where(m => !m.Finished && !m.Live).OrderBy(m => m.MatchNr).ToList().GroupBy(m => m.CompetitionId))
                    {
                        // sample the first match of the competition group and use general information (name, location) 
                        var firstMatch = matchesByCompetitionGroup.First();
                        // use this general information and create a new list of matches for the competition
                        var lsEdition = new MatchesByEditionViewModel
                        {
                            Title = firstMatch.CompetitionShort,
                            Description = firstMatch.Competition,
                            Country = firstMatch.Country,
                            City = firstMatch.City
                        };
                        // propagate the competition item to UI bound collection
                        OnUiThread(() =>
                        {
                            // The edition is added before its phase groups, so the view can show a
                            // competition that is still filling.
                            Editions.Add(lsEdition);
                        });
                        // group the matches per phase (eg. Qualification, Round of 16, Semifinal or Final)
                        foreach (var matchesByPhaseGroup in matchesByCompetitionGroup.OrderByDescending(e => e.PhaseNr).GroupBy(e => e.PhaseId))
                        {
                            // retrieve the phase information from first match
                            var firstPhaseMatch = matchesByPhaseGroup.First();
                            // set up grouping for the different matches
                            var phaseGroupItem = new PhaseGroupViewModel
                            {
                                Phase = firstPhaseMatch.Phase,
                                Gender = firstPhaseMatch.Gender,
                                Event = firstPhaseMatch.Event
                            };
                            // assign the matches to the corresponding phase grouping
                            foreach (var match in matchesByPhaseGroup)
                            {
                                // Within a phase the matches keep the MatchNr order from the
                                // earlier sort, since ordering by PhaseNr and grouping both keep
                                // the order of equal items.
                                phaseGroupItem.Add(match);
                            }
                            // propagate the phase grouping to UI bound collection
                            OnUiThread(() =>
                            {
                                lsEdition.Items.Add(phaseGroupItem);
                            });
                        }
                    }

                    OnUiThread(() =>
                    {
                        // remove 'busy' state after loading matches of today for all competitions is done
                        IsBusy = false;
                    });
                }
                catch // General error handling: display failure 
                {
                    // Busy is cleared before the alert so the view is usable while the dialog is
                    // shown.
                    OnUiThread(() =>
                    {
                        IsBusy = false;
                    });
                    OnUiThread(
                        async
                            () =>
                            await
                                UiDialog.Instance.Dialogs.Alert("Today's schedule failure",
                                    "Loading the schedule of today has failed. Please try again."));
                }
            });
        }
    }
}
