// Stand-in for Android's views and widgets (no Android runs here): a plain view tree inflated from
// the app's Resources/layout files, menus from Resources/menu, and the text, image and layout views
// the app looks up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Transitions;
using Android.Util;

namespace Android.Util
{
    /// <summary>The attributes of a layout element.</summary>
    public interface IAttributeSet
    {
        /// <summary>Gets the value of an attribute, or null.</summary>
        string GetAttributeValue(string namespaceURI, string name);
    }
}

namespace Android.Views
{
    /// <summary>View visibility.</summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    /// <summary>Gravity flags.</summary>
    [Flags]
    public enum GravityFlags
    {
        Start = 8388611
    }

    /// <summary>Thrown when a layout names a view class that does not exist.</summary>
    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A view: its id, visibility, click handlers and the transform a page transformer sets.
    /// </summary>
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public event EventHandler Click;

        public Context Context { get; }

        public int Id { get; set; } = -1;

        public ViewStates Visibility { get; set; }

        public float Alpha { get; set; } = 1;

        public float TranslationX { get; set; }

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;

        public int Width => 1080;

        public int Height => 1920;

        /// <summary>Runs the click handlers, as a tap does.</summary>
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        /// <summary>Finds the view with the id in this view's tree; a view of another class throws.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }

        /// <summary>The first layout pass, run once the activity is shown.</summary>
        internal virtual void Layout()
        {
        }
    }

    /// <summary>A view holding child views.</summary>
    public class ViewGroup : View
    {
        private List<View> _children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index)
        {
            return _children[index];
        }

        public void AddView(View child)
        {
            _children.Add(child);
        }

        internal void SetChildren(IEnumerable<View> children)
        {
            _children = children.ToList();
        }

        internal override View Find(int id)
        {
            return base.Find(id) ?? _children.Select(c => c?.Find(id)).FirstOrDefault(v => v != null);
        }

        internal override void Layout()
        {
            _children.ForEach(c => c?.Layout());
        }
    }

    /// <summary>An activity's window.</summary>
    public class Window
    {
        public Transition EnterTransition { get; } = new Transition();
    }

    /// <summary>
    /// Builds views from the app's layout files. Each element becomes the view of its name: a stand-in
    /// widget for a short name, or the class of that full name; it is built through its
    /// (Context, IAttributeSet) constructor.
    /// </summary>
    public class LayoutInflater
    {
        private static Dictionary<string, Type> _viewTypes;

        private LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return Inflate(resource, root, attachToRoot, null);
        }

        /// <summary>
        /// Inflates the layout, handing each view and its attributes to the callback as it is built
        /// (the hook MvvmCross's binding inflation uses).
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot, Action<View, IAttributeSet> created)
        {
            var view = Create(XDocument.Load(Context.Resources.GetXmlPath(resource, "layout")).Root, created);
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        private View Create(XElement element, Action<View, IAttributeSet> created)
        {
            var attrs = new AttributeSet(element);
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), Context, attrs);
            var id = attrs.GetAttributeValue(Resources.AndroidNamespace, "id");
            if (id != null)
                view.Id = Context.Resources.ResolveId(id);
            var visibility = attrs.GetAttributeValue(Resources.AndroidNamespace, "visibility");
            if (visibility != null)
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            created?.Invoke(view, attrs);
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(child, created));
            return view;
        }

        private static Type ViewType(string name)
        {
            if (!name.Contains('.'))
                name = "Android.Widget." + name;
            if (_viewTypes == null || !_viewTypes.ContainsKey(name.ToLowerInvariant()))
                _viewTypes = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
                    .GroupBy(t => t.FullName.ToLowerInvariant())
                    .ToDictionary(g => g.Key, g => g.First());
            if (!_viewTypes.TryGetValue(name.ToLowerInvariant(), out var type))
                throw new InflateException("Binary XML file: Error inflating class " + name);
            return type;
        }

        private sealed class AttributeSet : IAttributeSet
        {
            private readonly XElement _element;

            public AttributeSet(XElement element)
            {
                _element = element;
            }

            public string GetAttributeValue(string namespaceURI, string name)
            {
                return _element.Attribute(XName.Get(name, namespaceURI ?? ""))?.Value;
            }
        }
    }

    /// <summary>An item of a menu.</summary>
    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsChecked { get; }
        IMenuItem SetChecked(bool @checked);
    }

    /// <summary>A menu of items.</summary>
    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
    }

    /// <summary>A menu item, such as an options item or the toolbar's home button.</summary>
    public sealed class MenuItem : IMenuItem
    {
        public MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }

        public int ItemId { get; }
        public string Title { get; }
        public bool IsChecked { get; private set; }

        public IMenuItem SetChecked(bool @checked)
        {
            IsChecked = @checked;
            return this;
        }
    }

    /// <summary>A plain list of menu items.</summary>
    public sealed class Menu : IMenu
    {
        private readonly List<IMenuItem> _items = new List<IMenuItem>();

        public int Size() => _items.Count;

        public IMenuItem GetItem(int index) => _items[index];

        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);

        internal void Add(IMenuItem item) => _items.Add(item);
    }

    /// <summary>Fills menus from the app's Resources/menu files.</summary>
    public class MenuInflater
    {
        private readonly Context _context;

        public MenuInflater(Context context)
        {
            _context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var android = XNamespace.Get(Resources.AndroidNamespace);
            foreach (var item in XDocument.Load(_context.Resources.GetXmlPath(menuRes, "menu")).Descendants("item"))
                ((Menu)menu).Add(new MenuItem(_context.Resources.ResolveId(item.Attribute(android + "id").Value),
                    _context.Resources.ResolveText(item.Attribute(android + "title")?.Value)));
        }
    }
}

namespace Android.Transitions
{
    /// <summary>
    /// A window transition; the device ends an activity's enter transition once it has resumed.
    /// </summary>
    public class Transition : Java.Lang.Object
    {
        private readonly List<ITransitionListener> _listeners = new List<ITransitionListener>();

        public Transition AddListener(ITransitionListener listener)
        {
            _listeners.Add(listener);
            return this;
        }

        public Transition RemoveListener(ITransitionListener listener)
        {
            _listeners.Remove(listener);
            return this;
        }

        internal void End()
        {
            foreach (var listener in _listeners.ToList())
                listener.OnTransitionEnd(this);
        }

        /// <summary>Hears a transition's stages.</summary>
        public interface ITransitionListener
        {
            void OnTransitionCancel(Transition transition);
            void OnTransitionEnd(Transition transition);
            void OnTransitionPause(Transition transition);
            void OnTransitionResume(Transition transition);
            void OnTransitionStart(Transition transition);
        }
    }
}

namespace Android.Graphics
{
    /// <summary>Font styles.</summary>
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2
    }

    /// <summary>A font with its style.</summary>
    public class Typeface : Java.Lang.Object
    {
        public Typeface(TypefaceStyle style)
        {
            Style = style;
        }

        public TypefaceStyle Style { get; }
    }

    /// <summary>An ARGB colour.</summary>
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable resource; here a blank image that knows its resource name.</summary>
    public class Drawable : Java.Lang.Object
    {
        public Drawable(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Android.Widget
{
    using Android.Views;

    /// <summary>Orientation of a linear layout.</summary>
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    /// <summary>Lays its children out in a row or a column (android:orientation).</summary>
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = attrs?.GetAttributeValue(Resources.AndroidNamespace, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
        }

        public Orientation Orientation { get; set; }
    }

    /// <summary>Shows a text (android:text, literal or @string/) in a typeface and colour.</summary>
    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Text = context.Resources.ResolveText(attrs?.GetAttributeValue(Resources.AndroidNamespace, "text"));
        }

        public string Text { get; set; }

        public Typeface Typeface { get; private set; } = new Typeface(TypefaceStyle.Normal);

        public int CurrentTextColor { get; private set; } = new Color(0, 0, 0, 255).ToArgb();

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = new Typeface(style);
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color.ToArgb();
        }
    }

    /// <summary>A push button.</summary>
    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>Shows a drawable.</summary>
    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Drawable Drawable { get; private set; }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }
    }

    /// <summary>A button showing an image.</summary>
    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>A busy indicator.</summary>
    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
