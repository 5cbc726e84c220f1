/*
 * Holds one match as read from JSON. Each property maps to a prefixed key through JsonProperty and
 * stores its value through the base class's SetField, and nullable uint properties stay null when
 * a key is missing or null. The two date setters relabel the DateTime kind so that DateTimeLocal
 * can convert the UTC value to device time. LiveScoresOverviewViewModel reads CompetitionId,
 * PhaseId, PhaseNr, MatchNr and Live to filter, sort and group matches, and copies labels from the
 * first match of each group.
 */
using Newtonsoft.Json;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    using System;
    using TeltaTia.Mvvm.Core;
    using MvvmCross.Platform;

    public class MatchItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields, one per JSON-mapped property; DateTimeLocal has none.
        /// </summary>
        private string _participant1;
        private string _participant2;
        private string _participant1NatioShort;
        private string _participant1Natio;
        private string _participant2NatioShort;
        private string _participant2Natio;
        /// <summary>
        /// Nullable, so an absent seed or winner stays distinct from zero.
        /// </summary>
        private uint? _seedNr1;
        private uint? _seedNr2;
        private uint? _winner;
        private string _score;
        private string _result;
        private string _resultSuffix;
        private string _competition;
        private string _competitionShort;
        /// <summary>
        /// Unsigned, so only non-negative numbers from the data fit these ids and counters.
        /// </summary>
        private uint _competitionId;
        private uint _phaseNr;
        private uint _matchNr;
        private uint _phaseId;
        private string _phase;
        private string _event;
        private string _gender;
        private string _country;
        private string _city;
        private bool _live;
        private bool _suspended;
        private bool _finished;
        private DateTime _dateUtc;
        private DateTime _dateLocal;
        private DateTime _date;
        /// <summary>
        /// Per-set scores for the first participant, set 1 to set 5, nullable so sets with no value
        /// stay null.
        /// </summary>
        private uint? _score1Set1;
        private uint? _score1Set2;
        private uint? _score1Set3;
        private uint? _score1Set4;
        private uint? _score1Set5;
        /// <summary>
        /// The same five sets for the second participant.
        /// </summary>
        private uint? _score2Set1;
        private uint? _score2Set2;
        private uint? _score2Set3;
        private uint? _score2Set4;
        private uint? _score2Set5;

        // Match (First)
        [JsonProperty("c_Participant1")] 
        public string Participant1
        {
            get { return _participant1; }
            set { SetField(ref _participant1, value); }
        }

        // Match (Second)
        [JsonProperty("c_Participant2")]
        public string Participant2
        {
            get { return _participant2; }
            set { SetField(ref _participant2, value); }
        }

        /// <summary>
        /// The short and full Natio values arrive as separate keys, and neither is computed from
        /// the other.
        /// </summary>
        [JsonProperty("c_Participant1NatioShort")]
        public string Participant1NatioShort
        {
            get { return _participant1NatioShort; }
            set { SetField(ref _participant1NatioShort, value); }
        }

        [JsonProperty("c_Participant1Natio")]
        public string Participant1Natio
        {
            get { return _participant1Natio; }
            set { SetField(ref _participant1Natio, value); }
        }

        [JsonProperty("c_Participant2NatioShort")]
        public string Participant2NatioShort
        {
            get { return _participant2NatioShort; }
            set { SetField(ref _participant2NatioShort, value); }
        }

        [JsonProperty("c_Participant2Natio")]
        public string Participant2Natio
        {
            get { return _participant2Natio; }
            set { SetField(ref _participant2Natio, value); }
        }

        [JsonProperty("n_SeedNr1")]
        public uint? SeedNr1
        {
            get { return _seedNr1; }
            set { SetField(ref _seedNr1, value); }
        }

        [JsonProperty("n_SeedNr2")]
        public uint? SeedNr2
        {
            get { return _seedNr2; }
            set { SetField(ref _seedNr2, value); }
        }

        [JsonProperty("n_Winner")]
        public uint? Winner
        {
            get { return _winner; }
            set { SetField(ref _winner, value); }
        }

        /// <summary>
        /// Score, Result and ResultSuffix are free text from the data; the per-set numbers below
        /// are separate keys and are not derived from them.
        /// </summary>
        [JsonProperty("c_Score")]
        public string Score
        {
            get { return _score; }
            set { SetField(ref _score, value); }
        }

        [JsonProperty("c_Result")]
        public string Result
        {
            get { return _result; }
            set { SetField(ref _result, value); }
        }

        [JsonProperty("c_ResultSuffix")]
        public string ResultSuffix
        {
            get { return _resultSuffix; }
            set { SetField(ref _resultSuffix, value); }
        }

        /// <summary>
        /// Competition and CompetitionShort become the Description and Title of a live scores
        /// edition, read from the first match of the competition only.
        /// </summary>
        [JsonProperty("c_Competition")]
        public string Competition
        {
            get { return _competition; }
            set { SetField(ref _competition, value); }
        }

        [JsonProperty("c_CompetitionShort")]
        public string CompetitionShort
        {
            get { return _competitionShort; }
            set { SetField(ref _competitionShort, value); }
        }

        /// <summary>
        /// Grouping key for competitions in the live scores view; matches with equal ids share one
        /// edition.
        /// </summary>
        [JsonProperty("n_CompetitionID")]
        public uint CompetitionId
        {
            get { return _competitionId; }
            set { SetField(ref _competitionId, value); }
        }

        /// <summary>
        /// Phases are listed in descending PhaseNr, so a phase numbered 5 shows above one numbered
        /// 2.
        /// </summary>
        [JsonProperty("n_PhaseNr")]
        public uint PhaseNr
        {
            get { return _phaseNr; }
            set { SetField(ref _phaseNr, value); }
        }

        /// <summary>
        /// Live matches are sorted ascending by this before grouping.
        /// </summary>
        [JsonProperty("n_MatchNr")]
        public uint MatchNr
        {
            get { return _matchNr; }
            set { SetField(ref _matchNr, value); }
        }

        /// <summary>
        /// Grouping key for phases inside a competition.
        /// </summary>
        [JsonProperty("n_PhaseID")]
        public uint PhaseId
        {
            get { return _phaseId; }
            set { SetField(ref _phaseId, value); }
        }

        /// <summary>
        /// Phase, Event and Gender are copied from the first match of each phase into its
        /// PhaseGroupViewModel.
        /// </summary>
        [JsonProperty("c_Phase")]
        public string Phase
        {
            get { return _phase; }
            set { SetField(ref _phase, value); }
        }

        [JsonProperty("c_Event")]
        public string Event
        {
            get { return _event; }
            set { SetField(ref _event, value); }
        }

        [JsonProperty("c_Gender")]
        public string Gender
        {
            get { return _gender; }
            set { SetField(ref _gender, value); }
        }

        /// <summary>
        /// The Country and City of the competition's first match are copied to the edition; values
        /// on its other matches are not shown there.
        /// </summary>
        [JsonProperty("c_Country")]
        public string Country
        {
            get { return _country; }
            set { SetField(ref _country, value); }
        }

        [JsonProperty("c_City")]
        public string City
        {
            get { return _city; }
            set { SetField(ref _city, value); }
        }

        /// <summary>
        /// Only matches with Live set are kept by the live scores loader.
        /// </summary>
        [JsonProperty("b_Live")]
        public bool Live
        {
            get { return _live; }
            set { SetField(ref _live, value); }
        }

        [JsonProperty("b_Suspended")]
        public bool Suspended
        {
            get { return _suspended; }
            set { SetField(ref _suspended, value); }
        }

        [JsonProperty("b_Finished")]
        public bool Finished
        {
            get { return _finished; }
            set { SetField(ref _finished, value); }
        }
        
        /// <summary>
        /// The setter relabels the kind as UTC without shifting the clock value, so 14:00 with Kind
        /// Unspecified is stored as 14:00 UTC.
        /// </summary>
        [JsonProperty("d_DateUTC")]
        public DateTime DateUtc
        {
            get { return _dateUtc; }
            set
            {
                value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                SetField(ref _dateUtc, value);
            }
        }

        /// <summary>
        /// Relabels the kind as Local, again without changing the clock value.
        /// </summary>
        [JsonProperty("d_DateLocal")]
        public DateTime DateLocal
        {
            get { return _dateLocal; }
            set
            {
                value = DateTime.SpecifyKind(value, DateTimeKind.Local);
                SetField(ref _dateLocal, value);
            }
        }

        /// <summary>
        /// Computed on each read from DateUtc. Because DateUtc is labelled UTC, ToLocalTime shifts
        /// it, so 14:00 UTC reads as 16:00 on a device at UTC+2.
        /// </summary>
        public DateTime DateTimeLocal => DateUtc.ToLocalTime();

        /// <summary>
        /// Stored with whatever kind the deserializer gives it; there is no relabelling here.
        /// </summary>
        [JsonProperty("d_Date")]
        public DateTime Date
        {
            get { return _date; }
            set { SetField(ref _date, value); }
        }

        [JsonProperty("n_Score1Set1")]
        public uint? Score1Set1
        {
            get { return _score1Set1; }
            set { SetField(ref _score1Set1, value); }
        }

        [JsonProperty("n_Score1Set2")]
        public uint? Score1Set2
        {
            get { return _score1Set2; }
            set { SetField(ref _score1Set2, value); }
        }

        [JsonProperty("n_Score1Set3")]
        public uint? Score1Set3
        {
            get { return _score1Set3; }
            set { SetField(ref _score1Set3, value); }
        }

        [JsonProperty("n_Score1Set4")]
        public uint? Score1Set4
        {
            get { return _score1Set4; }
            set { SetField(ref _score1Set4, value); }
        }

        [JsonProperty("n_Score1Set5")]
        public uint? Score1Set5
        {
            get { return _score1Set5; }
            set { SetField(ref _score1Set5, value); }
        }

        [JsonProperty("n_Score2Set1")]
        public uint? Score2Set1
        {
            get { return _score2Set1; }
            set { SetField(ref _score2Set1, value); }
        }

        [JsonProperty("n_Score2Set2")]
        public uint? Score2Set2
        {
            get { return _score2Set2; }
            set { SetField(ref _score2Set2, value); }
        }

        [JsonProperty("n_Score2Set3")]
        public uint? Score2Set3
        {
            get { return _score2Set3; }
            set { SetField(ref _score2Set3, value); }
        }

        [JsonProperty("n_Score2Set4")]
        public uint? Score2Set4
        {
            get { return _score2Set4; }
            set { SetField(ref _score2Set4, value); }
        }

        [JsonProperty("n_Score2Set5")]
        public uint? Score2Set5
        {
            get { return _score2Set5; }
            set { SetField(ref _score2Set5, value); }
        }
    }
}
