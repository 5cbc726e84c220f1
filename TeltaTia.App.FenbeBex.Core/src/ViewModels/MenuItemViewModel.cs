/*
 * A plain menu entry with an id, a label, an Action callback and a selection flag; it raises no
 * change notification itself.
 */
using System;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    public class MenuItemViewModel
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public Action Action { get; set; }
        public bool Selected { get; set; }
    }
}
