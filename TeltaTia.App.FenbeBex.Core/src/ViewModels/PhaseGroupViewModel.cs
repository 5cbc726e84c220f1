/*
 * A list of matches that also carries Phase, Gender and Event labels, filled by the live scores
 * loader.
 */
using System.Collections.Generic;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class PhaseGroupViewModel : List<MatchItemViewModel>
    {
        public string Phase { get; set; }
        public string Gender { get; set; }
        public string Event { get; set; }
    }
}
