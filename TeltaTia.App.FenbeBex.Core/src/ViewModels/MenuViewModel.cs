/*
 * Menu state for the side pane. HamburgerCommand flips IsPaneOpen each time it runs, so open
 * becomes closed and back again, while MenuItems starts as an empty list that callers fill or
 * replace.
 */
using System.Collections.Generic;
using System.Windows.Input;
using TeltaTia.Mvvm.Core;
using MvvmCross.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class MenuViewModel : BaseViewModel
    {
        private bool _isPaneOpen;

        public MenuViewModel()
        {
            HamburgerCommand = new MvxCommand(() => IsPaneOpen = !IsPaneOpen);
            MenuItems = new List<MenuItemViewModel>();
        }

        public ICommand HamburgerCommand { get; }

        public IList<MenuItemViewModel> MenuItems { get; set; }

        public bool IsPaneOpen
        {
            get { return _isPaneOpen; }
            set { SetField(ref _isPaneOpen, value); }
        }
    }
}
