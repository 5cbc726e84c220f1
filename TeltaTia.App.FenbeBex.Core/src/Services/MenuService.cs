/*
 * Builds a MenuViewModel and adds a dashboard entry to its MenuItems before returning it.
 */
using TeltaTia.App.FenbeBex.Core.ViewModels;
using System;

namespace TeltaTia.App.FenbeBex.Core.Services
{
    public static class MenuService
    {
        /// <summary>
        /// Creates the menu.
        /// </summary>
        /// <returns></returns>
        public static MenuViewModel CreateMenu()
        {
            var vm = new MenuViewModel();

            // Each call makes a new model, so changes to one returned menu do not reach later
            // ones.
            vm.MenuItems.Add(new MenuItemViewModel
            {
                Id = "dashboard",
                Description = "Dashboard",
                Action = () => { }
            });

            return vm;
        }
    }
}
