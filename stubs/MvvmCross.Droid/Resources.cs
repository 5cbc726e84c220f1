// Stand-in for the Resource classes of MvvmCross's Android libraries (not served here): the fields
// the app's Resource.UpdateIdValues assigns.
#pragma warning disable 1591


namespace MvvmCross.Binding.Droid
{
    /// <summary>
    /// The library's resource ids, which the app's Resource.UpdateIdValues sets at start.
    /// </summary>
    public partial class Resource
    {
        /// <summary>The library's attribute resources.</summary>
        public static class Attribute
        {
            public static int MvxBind, MvxDropDownItemTemplate, MvxGroupItemTemplate, MvxItemTemplate,
                MvxLang, MvxSource, MvxTemplate;
        }
        /// <summary>The library's id resources.</summary>
        public static class Id
        {
            public static int MvvmCrossTagId, MvxBindingTagUnique;
        }
        /// <summary>The library's styleable resources.</summary>
        public static class Styleable
        {
            public static int MvxBinding_MvxBind, MvxBinding_MvxLang, MvxControl_MvxTemplate,
                MvxExpandableListView_MvxGroupItemTemplate, MvxImageView_MvxSource,
                MvxListView_MvxDropDownItemTemplate, MvxListView_MvxItemTemplate;
            public static int[] MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView;
        }
    }
}



namespace MvvmCross.Droid.FullFragging
{
    /// <summary>
    /// The library's resource ids, which the app's Resource.UpdateIdValues sets at start.
    /// </summary>
    public partial class Resource
    {
        /// <summary>The library's attribute resources.</summary>
        public static class Attribute
        {
            public static int MvxBind, MvxDropDownItemTemplate, MvxGroupItemTemplate, MvxItemTemplate,
                MvxLang, MvxSource, MvxTemplate;
        }
        /// <summary>The library's id resources.</summary>
        public static class Id
        {
            public static int MvvmCrossTagId, MvxBindingTagUnique;
        }
        /// <summary>The library's styleable resources.</summary>
        public static class Styleable
        {
            public static int MvxBinding_MvxBind, MvxBinding_MvxLang, MvxControl_MvxTemplate,
                MvxExpandableListView_MvxGroupItemTemplate, MvxImageView_MvxSource,
                MvxListView_MvxDropDownItemTemplate, MvxListView_MvxItemTemplate;
            public static int[] MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView;
        }
    }
}



namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    /// <summary>
    /// The library's resource ids, which the app's Resource.UpdateIdValues sets at start.
    /// </summary>
    public partial class Resource
    {
        /// <summary>The library's attribute resources.</summary>
        public static class Attribute
        {
            public static int MvxBind, MvxDropDownItemTemplate, MvxGroupItemTemplate, MvxItemTemplate,
                MvxItemTemplateSelector, MvxLang, MvxSource, MvxTemplate, layoutManager, reverseLayout,
                spanCount, stackFromEnd;
        }
        /// <summary>The library's dimension resources.</summary>
        public static class Dimension
        {
            public static int item_touch_helper_max_drag_scroll_per_frame,
                item_touch_helper_swipe_escape_max_velocity, item_touch_helper_swipe_escape_velocity;
        }
        /// <summary>The library's id resources.</summary>
        public static class Id
        {
            public static int MvvmCrossTagId, MvxBindingTagUnique, item_touch_helper_previous_elevation;
        }
        /// <summary>The library's styleable resources.</summary>
        public static class Styleable
        {
            public static int MvxBinding_MvxBind, MvxBinding_MvxLang, MvxControl_MvxTemplate,
                MvxExpandableListView_MvxGroupItemTemplate, MvxImageView_MvxSource,
                MvxListView_MvxDropDownItemTemplate, MvxListView_MvxItemTemplate,
                MvxRecyclerView_MvxItemTemplateSelector, RecyclerView_android_orientation,
                RecyclerView_layoutManager, RecyclerView_reverseLayout, RecyclerView_spanCount,
                RecyclerView_stackFromEnd;
            public static int[] MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView,
                MvxRecyclerView, RecyclerView;
        }
    }
}
