/*
 * Holds one EditionItemViewModel in Edition, so a view can bind to the details of a single
 * edition.
 */
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class EditionInfoViewModel : BaseViewModel
    {
        #region Edition property

        private EditionItemViewModel _edition;

        public EditionItemViewModel Edition
        {
            get { return _edition; }
            set { SetField(ref _edition, value); }
        }

        #endregion
    }
}
