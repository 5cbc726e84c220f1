/*
 * One row of a world ranking as read from JSON, with each property mapped to a prefixed key by
 * JsonProperty and stored through the base class's SetField. RankingViewModel caches these objects
 * and orders them by RankSort before adding them to its bound list. Rows loaded from the cache are
 * therefore the same instances that were added on the previous load.
 */
using Newtonsoft.Json;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    using TeltaTia.Mvvm.Core;
    using MvvmCross.Platform;

    public class RankingItemViewModel : BaseViewModel
    {
        /// <summary>
        /// RankSort is the only value RankingViewModel sorts on; Rank and PrevRank are carried as
        /// given and do not affect order.
        /// </summary>
        private uint _rankSort;
        private uint _rank;
        private uint _prevRank;
        /// <summary>
        /// The person, team and NOC fields each come as an id plus full and short text, copied
        /// straight from the data.
        /// </summary>
        private uint _personId;
        private string _person;
        private string _personShort;
        private string _teamId;
        private string _team;
        private string _teamShort;
        private uint _nocGeoId;
        private string _noc;
        private string _nocShort;
        /// <summary>
        /// Points is kept as text and PointsSort as a number; they arrive as separate keys, and
        /// neither is computed from the other.
        /// </summary>
        private uint _pointsSort;
        private string _points;

        /// <summary>
        /// Changing RankSort on a cached item moves it only at the next load, since ordering
        /// happens once per load.
        /// </summary>
        [JsonProperty("n_RankSort")]
        public uint RankSort
        {
            get { return _rankSort; }
            set { SetField(ref _rankSort, value); }
        }

        [JsonProperty("n_Rank")]
        public uint Rank
        {
            get { return _rank; }
            set { SetField(ref _rank, value); }
        }

        [JsonProperty("n_PrevRank")]
        public uint PrevRank
        {
            get { return _prevRank; }
            set { SetField(ref _prevRank, value); }
        }

        [JsonProperty("n_PersonID")]
        public uint PersonId
        {
            get { return _personId; }
            set { SetField(ref _personId, value); }
        }

        [JsonProperty("c_Person")]
        public string Person
        {
            get { return _person; }
            set { SetField(ref _person, value); }
        }

        [JsonProperty("c_PersonShort")]
        public string PersonShort
        {
            get { return _personShort; }
            set { SetField(ref _personShort, value); }
        }

        [JsonProperty("n_TeamID")]
        public string TeamId
        {
            get { return _teamId; }
            set { SetField(ref _teamId, value); }
        }

        [JsonProperty("c_Team")]
        public string Team
        {
            get { return _team; }
            set { SetField(ref _team, value); }
        }

        [JsonProperty("c_TeamShort")]
        public string TeamShort
        {
            get { return _teamShort; }
            set { SetField(ref _teamShort, value); }
        }

        [JsonProperty("n_NOCGeoID")]
        public uint NocGeoId
        {
            get { return _nocGeoId; }
            set { SetField(ref _nocGeoId, value); }
        }

        [JsonProperty("c_NOC")]
        public string Noc
        {
            get { return _noc; }
            set { SetField(ref _noc, value); }
        }
        
        [JsonProperty("c_NOCShort")]
        public string NocShort
        {
            get { return _nocShort; }
            set { SetField(ref _nocShort, value); }
        }

        [JsonProperty("n_PointsSort")]
        public uint PointsSort
        {
            get { return _pointsSort; }
            set { SetField(ref _pointsSort, value); }
        }

        [JsonProperty("c_Points")]
        public string Points
        {
            get { return _points; }
            set { SetField(ref _points, value); }
        }
    }
}
