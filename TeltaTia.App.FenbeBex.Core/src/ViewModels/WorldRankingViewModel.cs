/*
 * Holds the two world ranking lists. Each is a RankingViewModel tied to its ranking type and to
 * the matching cache on the shared AppCacheService instance, so cached data outlives this view
 * model.
 */
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class WorldRankingViewModel : UiBaseViewModel
    {
        // Constructor
        public WorldRankingViewModel()
        {
            AtpWorldRanking = new RankingViewModel
            {
                Type = GracenoteDataService.Atp,
                RankingCache = AppCacheService.Instance.AtpWorldRanking
            };

            WtaWorldRanking = new RankingViewModel
            {
                Type = GracenoteDataService.Wta,
                RankingCache = AppCacheService.Instance.WtaWorldRanking
            };
        }

        // Load
        public async void Load()
        {
            // Check for network connectivity
            if (!DeviceInformation.Instance.Properties.IsNetworkAvailable)
            {
                await UiDialog.Instance.Dialogs.Alert("No active network detected", "FenbeBex can't retrieve the world rankings without active network connection.");
                return;
            }

            // Each Load hands its work to a background task and returns, so both fetches run side
            // by side. Once a list is initialized, further calls do nothing until its Reset runs.
            AtpWorldRanking.Load();
            WtaWorldRanking.Load();
        }
        
        public RankingViewModel AtpWorldRanking { get; }

        public RankingViewModel WtaWorldRanking { get; }
    }
}
