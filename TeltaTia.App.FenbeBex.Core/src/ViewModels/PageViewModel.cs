/*
 * Page view model that carries a menu assigned from outside.
 */
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class PageViewModel : UiBaseViewModel
    {
        public MenuViewModel Menu { get; set; }
    }
}
