/*
 * Carries one competition edition as read from JSON: each property is tagged with its Newtonsoft
 * key and keeps its value in a private field through SetField. Numeric values and their text
 * forms, such as Season and SeasonAsString or SurfaceType and SurfaceTypeAsString, are filled from
 * separate keys, and nothing here keeps them in step. The six nullable event phase ids let an
 * edition carry no value for a discipline. EditionOverviewModel and EditionInfoViewModel keep an
 * instance of this class in their Edition property.
 */
using System;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;
using Newtonsoft.Json;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class EditionItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Competition fields describe the competition of this edition; CompetitionNatioGeoId comes
        /// with its own long and short text in the two CompetitionNatio string fields.
        /// </summary>
        private uint _competitionId;
        private string _competition;
        private string _competitionShort;
        private uint _competitionNatioGeoId;
        private string _competitionNatio;
        private string _competitionNatioShort;
        /// <summary>
        /// EditionId is read from its own key, separately from CompetitionId.
        /// </summary>
        private uint _editionId;
        private string _edition;
        private uint _season;
        private string _seasonAsString;
        private uint _countryGeoId;
        private string _country;
        private string _countryShort;

        /// <summary>
        /// City and country ids come with their names as separate fields, so a name is never looked
        /// up from its id here.
        /// </summary>
        private uint _cityGeoId;
        private string _city;
        private uint _surfaceType;
        private string _surfaceTypeAsString;
        /// <summary>
        /// Indoor and Outdoor are two independent flags; no code forces exactly one of them to be
        /// true.
        /// </summary>
        private bool _indoor;
        private bool _outdoor;

        /// <summary>
        /// A missing date key leaves default(DateTime), which is DateTime.MinValue, and no check
        /// keeps DateStart before DateEnd.
        /// </summary>
        private DateTime _dateStart;
        private DateTime _dateEnd;

        /// <summary>
        /// Null when the JSON gives null or no value for that discipline; unlike the other ids,
        /// these can therefore show that an event is absent.
        /// </summary>
        private uint? _eventPhaseIdSinglesMen;
        private uint? _eventPhaseIdSinglesWomen;
        private uint? _eventPhaseIdDoublesMen;
        private uint? _eventPhaseIdDoublesWomen;
        private uint? _eventPhaseIdDoublesMixed;
        private uint? _eventPhaseIdTeam;

        #region CompetitionId property

        /// <summary>
        /// Mapped to a JSON number; a negative or too large value cannot be stored in a uint, so
        /// Newtonsoft deserialization fails instead of wrapping the value.
        /// </summary>
        [JsonProperty("n_CompetitionID")]
        public uint CompetitionId
        {
            get { return _competitionId; }
            set { SetField(ref _competitionId, value); }
        }

        #endregion

        #region Competition property

        /// <summary>
        /// A missing c_Competition key leaves this string null.
        /// </summary>
        [JsonProperty("c_Competition")]
        public string Competition
        {
            get { return _competition; }
            set { SetField(ref _competition, value); }
        }

        #endregion

        #region CompetitionShort property

        [JsonProperty("c_CompetitionShort")]
        public string CompetitionShort
        {
            get { return _competitionShort; }
            set { SetField(ref _competitionShort, value); }
        }

        #endregion

        #region CompetitionNatioGeoId property

        [JsonProperty("n_CompetitionNatioGeoID")]
        public uint CompetitionNatioGeoId
        {
            get { return _competitionNatioGeoId; }
            set { SetField(ref _competitionNatioGeoId, value); }
        }

        #endregion

        #region CompetitionNatio property

        [JsonProperty("c_CompetitionNatio")]
        public string CompetitionNatio
        {
            get { return _competitionNatio; }
            set { SetField(ref _competitionNatio, value); }
        }

        #endregion

        #region CompetitionNatioShort property

        [JsonProperty("c_CompetitionNatioShort")]
        public string CompetitionNatioShort
        {
            get { return _competitionNatioShort; }
            set { SetField(ref _competitionNatioShort, value); }
        }

        #endregion

        #region EditionId property

        [JsonProperty("n_EditionID")]
        public uint EditionId
        {
            get { return _editionId; }
            set { SetField(ref _editionId, value); }
        }

        #endregion

        #region Edition property

        [JsonProperty("c_Edition")]
        public string Edition
        {
            get { return _edition; }
            set { SetField(ref _edition, value); }
        }

        #endregion

        #region Season property

        /// <summary>
        /// Season and SeasonAsString are read from separate keys and neither is derived from the
        /// other, so setting one in code leaves the other unchanged.
        /// </summary>
        [JsonProperty("n_Season")]
        public uint Season
        {
            get { return _season; }
            set { SetField(ref _season, value); }
        }

        #endregion

        #region SeasonAsString property

        [JsonProperty("c_Season")]
        public string SeasonAsString
        {
            get { return _seasonAsString; }
            set { SetField(ref _seasonAsString, value); }
        }

        #endregion

        #region CountryGeoId property

        [JsonProperty("n_CountryGeoID")]
        public uint CountryGeoId
        {
            get { return _countryGeoId; }
            set { SetField(ref _countryGeoId, value); }
        }

        #endregion

        #region Country property

        [JsonProperty("c_Country")]
        public string Country
        {
            get { return _country; }
            set { SetField(ref _country, value); }
        }

        #endregion

        #region CountryShort property

        [JsonProperty("c_CountryShort")]
        public string CountryShort
        {
            get { return _countryShort; }
            set { SetField(ref _countryShort, value); }
        }

        #endregion

        #region CityGeoId property

        [JsonProperty("n_CityGeoID")]
        public uint CityGeoId
        {
            get { return _cityGeoId; }
            set { SetField(ref _cityGeoId, value); }
        }

        #endregion

        #region City property

        [JsonProperty("c_City")]
        public string City
        {
            get { return _city; }
            set { SetField(ref _city, value); }
        }

        #endregion

        #region SurfaceType property

        /// <summary>
        /// The number is stored as given and not interpreted here; its text form comes separately
        /// in SurfaceTypeAsString.
        /// </summary>
        [JsonProperty("n_SurfaceType")]
        public uint SurfaceType
        {
            get { return _surfaceType; }
            set { SetField(ref _surfaceType, value); }
        }

        #endregion

        #region SurfaceTypeAsString property

        [JsonProperty("c_SurfaceType")]
        public string SurfaceTypeAsString
        {
            get { return _surfaceTypeAsString; }
            set { SetField(ref _surfaceTypeAsString, value); }
        }

        #endregion

        #region Indoor property

        /// <summary>
        /// Setting Indoor does not change Outdoor, nor the other way round.
        /// </summary>
        [JsonProperty("b_Indoor")]
        public bool Indoor
        {
            get { return _indoor; }
            set { SetField(ref _indoor, value); }
        }

        #endregion

        #region Outdoor property

        [JsonProperty("b_Outdoor")]
        public bool Outdoor
        {
            get { return _outdoor; }
            set { SetField(ref _outdoor, value); }
        }

        #endregion

        #region DateStart property

        /// <summary>
        /// Parsed by Newtonsoft from d_DateStart; this class sets no date handling of its own, so
        /// the serializer settings decide the DateTime Kind.
        /// </summary>
        [JsonProperty("d_DateStart")]
        public DateTime DateStart
        {
            get { return _dateStart; }
            set { SetField(ref _dateStart, value); }
        }

        #endregion

        #region DateEnd property

        [JsonProperty("d_DateEnd")]
        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { SetField(ref _dateEnd, value); }
        }

        #endregion

        #region EventPhaseIdSinglesMen property

        /// <summary>
        /// Each of the six event phase ids below is filled only from its own key; a null in one
        /// says nothing about the others.
        /// </summary>
        [JsonProperty("n_EventPhaseID_SinglesMen")]
        public uint? EventPhaseIdSinglesMen
        {
            get { return _eventPhaseIdSinglesMen; }
            set { SetField(ref _eventPhaseIdSinglesMen, value); }
        }

        #endregion

        #region EventPhaseIdSinglesWomen property
        [JsonProperty("n_EventPhaseID_SinglesWomen")]
        public uint? EventPhaseIdSinglesWomen
        {
            get { return _eventPhaseIdSinglesWomen; }
            set { SetField(ref _eventPhaseIdSinglesWomen, value); }
        }

        #endregion

        #region EventPhaseIdDoublesMen property

        [JsonProperty("n_EventPhaseID_DoublesMen")]
        public uint? EventPhaseIdDoublesMen
        {
            get { return _eventPhaseIdDoublesMen; }
            set { SetField(ref _eventPhaseIdDoublesMen, value); }
        }

        #endregion

        #region EventPhaseIdDoublesWomen property

        [JsonProperty("n_EventPhaseID_DoublesWomen")]
        public uint? EventPhaseIdDoublesWomen
        {
            get { return _eventPhaseIdDoublesWomen; }
            set { SetField(ref _eventPhaseIdDoublesWomen, value); }
        }

        #endregion

        #region EventPhaseIdDoublesMixed property

        [JsonProperty("n_EventPhaseID_DoublesMixed")]
        public uint? EventPhaseIdDoublesMixed
        {
            get { return _eventPhaseIdDoublesMixed; }
            set { SetField(ref _eventPhaseIdDoublesMixed, value); }
        }

        #endregion

        #region EventPhaseIdTeam property

        [JsonProperty("n_EventPhaseID_Team")]
        public uint? EventPhaseIdTeam
        {
            get { return _eventPhaseIdTeam; }
            set { SetField(ref _eventPhaseIdTeam, value); }
        }

        #endregion
    }
}
