/*
 * Builds the live scores screen. Load checks the busy flag and the network, then on a background
 * task fetches the match list, keeps live matches, and groups them by competition and then by
 * phase. Each competition becomes a MatchesByEditionViewModel in Editions, and each phase becomes
 * a PhaseGroupViewModel in that edition's Items. Every change to bound collections and to IsBusy
 * goes through OnUiThread. IsBusy stays raised from the start of a fetch until the success path or
 * the catch clears it.
 */
using System.Linq;
using System.Threading.Tasks;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.Common.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class LiveScoresOverviewViewModel : BaseEditionsOverviewViewModel
    {
        public override async void Load()
        {
            // call base first
            base.Load();

            // Prevent navigating away...  going back to previous or not refreshing
            if (IsBusy)
                return;
            
            // check for network connectivity
            if (!DeviceInformation.Instance.Properties.IsNetworkAvailable)
            {
                // IsBusy has not been raised yet on this path, so nothing needs resetting before
                // returning.
                await UiDialog.Instance.Dialogs.Alert("No active network detected", "FenbeBex can't retrieve live scores without active network connection.");
                return;
            }

            // IsBusy is raised here, on the calling (UI) thread, so a second Load returns at once.
            IsBusy = true;
            // Load
            Task.Run(async () =>
            {
                // The clearing goes through the UI thread because the collections are bound to the
                // view.
                OnUiThread(() =>
                {
                    Editions.Clear();
                });

                // Any exception from the fetch or the grouping lands in the catch, and editions
                // already added stay on screen.
                try
                {
                    // Load and process live matches
                    var result = await GracenoteDataService.GetLiveMatchList(GracenoteDataService.English, null, null);

                    // Group live matches by competition
                    var liveMatchesInCompetitions = result.Where(m => m.Live).OrderBy(m => m.MatchNr).ToList().GroupBy(m => m.CompetitionId);

                    // Display by Competition, Phase groupings.
                    foreach (var competition in liveMatchesInCompetitions)
                    {
                        // Add Competition grouping
                        var firstMatch = competition.First();
                        // GroupBy keeps groups in order of first appearance. After sorting by
                        // MatchNr, matches 3 (competition 7), 4 (competition 2) and 5 (competition
                        // 7) give competition 7 first, then 2. Header fields come from the first
                        // match only.
                        var lsEdition = new MatchesByEditionViewModel
                        {
                            Title = firstMatch.CompetitionShort,
                            Description = firstMatch.Competition,
                            Country = firstMatch.Country,
                            City = firstMatch.City,
                        };

                        // The edition is published before its phases are added, and because Items
                        // is an ObservableCollection, later additions still reach the view.
                        OnUiThread(() =>
                        {
                            Editions.Add(lsEdition);
                        });

                        // Add Phase grouping
                        foreach (var phase in competition.OrderByDescending(m => m.PhaseNr).GroupBy(m => m.PhaseId))
                        {
                            var firstPhaseMatch = phase.First();
                            // OrderByDescending is stable, so phases appear highest PhaseNr first
                            // while matches inside a phase keep their MatchNr order.
                            var phaseGroupItem = new PhaseGroupViewModel
                            {
                                Phase = firstPhaseMatch.Phase,
                                Gender = firstPhaseMatch.Gender,
                                Event = firstPhaseMatch.Event
                            };

                            // PhaseGroupViewModel is a plain List, so it is filled completely
                            // here, off the UI thread, before it is handed to the bound
                            // collection.
                            foreach (var match in phase)
                            {
                                phaseGroupItem.Add(match);
                            }

                            OnUiThread(() =>
                            {
                                lsEdition.Items.Add(phaseGroupItem);
                            });
                        }
                    }

                    OnUiThread(() =>
                    {
                        IsBusy = false;
                    });
                }
                catch
                {
                    OnUiThread(async () =>
                    {
                        IsBusy = false;
                        await UiDialog.Instance.Dialogs.Alert("Live scores failure", "Loading the tennis live scores has failed. Please try again.");
                        return;
                    });
                }
            });
        }
    }
}
