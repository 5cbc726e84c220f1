/*
 * Carries one phase of an edition as read from JSON, with each property mapped to its Newtonsoft
 * key and stored through SetField. EditionOverviewModel wraps each phase returned by GetPhaseList
 * in a PhaseOverviewViewModel and files matches under it by comparing each match's PhaseId with
 * this PhaseId. Started, Finished, Current and Table are independent flags, and nothing here keeps
 * them consistent with each other or with PhaseStatus.
 */
using System;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;
using Newtonsoft.Json;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class PhaseItemViewModel : BaseViewModel
    {
        private uint _phaseId;
        private uint _phaseLevel;
        private string _phase;
        private string _phaseStatus;
        private bool _started;
        private bool _finished;
        private bool _current;
        private bool _table;

        private DateTime _dateStart;
        private DateTime _dateEnd;

        #region PhaseId property

        /// <summary>
        /// EditionOverviewModel matches on this with Equals, so a match is filed under a phase only
        /// when its PhaseId has the same type and value as this uint.
        /// </summary>
        [JsonProperty("n_PhaseID")]
        public uint PhaseId
        {
            get { return _phaseId; }
            set { SetField(ref _phaseId, value); }
        }

        #endregion

        #region PhaseLevel property

        [JsonProperty("n_PhaseLevel")]
        public uint PhaseLevel
        {
            get { return _phaseLevel; }
            set { SetField(ref _phaseLevel, value); }
        }

        #endregion

        #region Phase property

        [JsonProperty("c_Phase")]
        public string Phase
        {
            get { return _phase; }
            set { SetField(ref _phase, value); }
        }

        #endregion

        #region PhaseStatus property

        /// <summary>
        /// Text from c_PhaseStatus, stored as given and not checked against the boolean flags
        /// below.
        /// </summary>
        [JsonProperty("c_PhaseStatus")]
        public string PhaseStatus
        {
            get { return _phaseStatus; }
            set { SetField(ref _phaseStatus, value); }
        }

        #endregion

        #region Started property

        [JsonProperty("b_Started")]
        public bool Started
        {
            get { return _started; }
            set { SetField(ref _started, value); }
        }

        #endregion

        #region Finished property

        [JsonProperty("b_Finished")]
        public bool Finished
        {
            get { return _finished; }
            set { SetField(ref _finished, value); }
        }

        #endregion

        #region Current property

        [JsonProperty("b_Current")]
        public bool Current
        {
            get { return _current; }
            set { SetField(ref _current, value); }
        }

        #endregion

        #region Table property

        [JsonProperty("b_Table")]
        public bool Table
        {
            get { return _table; }
            set { SetField(ref _table, value); }
        }

        #endregion

        #region DateStart property

        /// <summary>
        /// Missing date keys leave DateStart and DateEnd at DateTime.MinValue.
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
    }
}
