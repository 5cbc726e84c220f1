// Stand-in for MvvmCross's Android data binding (MvvmCross is not served here): the local:MvxBind
// attribute of each inflated view, in Swiss form "Target Path[, Converter=Name][, ConverterParameter=Value]; ...",
// binds one way from the binding context's data context (path "." for the whole of it), following
// PropertyChanged along the path; targets are custom target bindings or view properties of that name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Binding.Bindings.Target
{
    /// <summary>Sets a bound value on its target.</summary>
    public interface IMvxTargetBinding
    {
        Type TargetType { get; }

        void SetValue(object value);
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    /// <summary>Builds target bindings for named targets it knows, and null for others.</summary>
    public interface IMvxPluginTargetBindingFactory
    {
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    /// <summary>The registry of custom target bindings.</summary>
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
    }

    /// <summary>Binds a named target of views of type TTarget through the given binding.</summary>
    public class MvxCustomBindingFactory<TTarget> : IMvxPluginTargetBindingFactory where TTarget : class
    {
        private readonly string _targetName;
        private readonly Func<TTarget, IMvxTargetBinding> _create;

        public MvxCustomBindingFactory(string targetFakePropertyName, Func<TTarget, IMvxTargetBinding> targetBindingCreator)
        {
            _targetName = targetFakePropertyName;
            _create = targetBindingCreator;
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            return targetName == _targetName && target is TTarget view ? _create(view) : null;
        }
    }
}

namespace MvvmCross.Binding.Droid.Target
{
    /// <summary>Base of target bindings on Android views.</summary>
    public abstract class MvxAndroidTargetBinding : IMvxTargetBinding
    {
        private readonly object _target;

        protected MvxAndroidTargetBinding(object target)
        {
            _target = target;
        }

        public abstract Type TargetType { get; }

        public void SetValue(object value)
        {
            SetValueImpl(_target, value);
        }

        protected abstract void SetValueImpl(object target, object value);
    }
}

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>Holds the data context that bindings read.</summary>
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
    }

    /// <summary>Owns a binding context.</summary>
    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }
}

namespace MvvmCross.Binding.Droid.BindingContext
{
    /// <summary>Gives the layout inflater to inflate with.</summary>
    public interface IMvxLayoutInflaterHolder
    {
        LayoutInflater LayoutInflater { get; }
    }

    /// <summary>A binding context that inflates layouts and binds their views.</summary>
    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }

        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    /// <summary>
    /// Inflates layouts and binds each view's local:MvxBind to the data context; a new data context
    /// updates every binding.
    /// </summary>
    public class MvxAndroidBindingContext : IMvxAndroidBindingContext
    {
        [ThreadStatic] private static Stack<MvxAndroidBindingContext> _inflating;
        private readonly Context _context;
        private readonly List<SourceBinding> _bindings = new List<SourceBinding>();
        private object _dataContext;

        public MvxAndroidBindingContext(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null)
        {
            _context = context;
            LayoutInflaterHolder = layoutInflaterHolder;
            _dataContext = source;
        }

        /// <summary>Gets the binding context inflating on this thread, for the views it builds.</summary>
        internal static MvxAndroidBindingContext Current => _inflating?.Count > 0 ? _inflating.Peek() : null;

        public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                _bindings.ForEach(b => b.SetSource(value));
            }
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = LayoutInflaterHolder?.LayoutInflater ?? LayoutInflater.From(_context);
            (_inflating ?? (_inflating = new Stack<MvxAndroidBindingContext>())).Push(this);
            try
            {
                return inflater.Inflate(resourceId, viewGroup, attachToRoot, Bind);
            }
            finally
            {
                _inflating.Pop();
            }
        }

        private void Bind(View view, Android.Util.IAttributeSet attrs)
        {
            var description = attrs.GetAttributeValue(MvxBindingRegistry.ResAuto, "MvxBind");
            if (description == null)
                return;
            foreach (var clause in description.Split(';').Select(c => c.Trim()).Where(c => c.Length > 0))
            {
                var parts = clause.Split(',').Select(p => p.Trim()).ToArray();
                var head = parts[0].Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                var binding = new SourceBinding(MvxBindingRegistry.Targets.Create(view, head[0]), head.Length > 1 ? head[1].Trim() : ".");
                foreach (var option in parts.Skip(1).Select(p => p.Split(new[] { '=' }, 2)))
                {
                    var value = option[1].Trim().Trim('\'', '"');
                    if (option[0].Trim() == "Converter")
                        binding.Converter = MvxBindingRegistry.Converters.TryGetValue(value, out var converter)
                            ? converter : throw new InvalidOperationException("No value converter named " + value);
                    else if (option[0].Trim() == "ConverterParameter")
                        binding.ConverterParameter = value;
                }
                _bindings.Add(binding);
                binding.SetSource(_dataContext);
            }
        }
    }

    /// <summary>Inflates with the binding context of its owner.</summary>
    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            return ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, attachToRoot);
        }
    }

    /// <summary>
    /// One binding: reads its path from the source, following PropertyChanged at each step, and sets
    /// the converted value on the target, on the main thread.
    /// </summary>
    internal sealed class SourceBinding
    {
        private readonly IMvxTargetBinding _target;
        private readonly string[] _path;
        private readonly List<INotifyPropertyChanged> _observed = new List<INotifyPropertyChanged>();
        private object _source;

        public SourceBinding(IMvxTargetBinding target, string path)
        {
            _target = target;
            _path = path == "." ? new string[0] : path.Split('.');
        }

        public IMvxValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }

        public void SetSource(object source)
        {
            _source = source;
            Update();
        }

        private void Update()
        {
            _observed.ForEach(o => o.PropertyChanged -= OnPropertyChanged);
            _observed.Clear();
            if (_source == null)
                return;
            var value = _source;
            foreach (var name in _path)
            {
                if (value == null)
                    break;
                if (value is INotifyPropertyChanged observed)
                {
                    observed.PropertyChanged += OnPropertyChanged;
                    _observed.Add(observed);
                }
                var property = value.GetType().GetProperty(name)
                    ?? throw new InvalidOperationException("No property " + name + " on " + value.GetType().Name);
                value = property.GetValue(value);
            }
            if (Converter != null)
                value = Converter.Convert(value, _target.TargetType, ConverterParameter, CultureInfo.CurrentUICulture);
            _target.SetValue(value);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var step = _observed.IndexOf((INotifyPropertyChanged)sender);
            if (step < 0 || (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != _path[step]))
                return;
            if (Looper.MyLooper() == Looper.MainLooper)
                Update();
            else
                new Handler(Looper.MainLooper).Post(Update);
        }
    }
}

namespace MvvmCross.Binding
{
    using MvvmCross.Binding.Droid.BindingContext;

    /// <summary>The registered value converters and target bindings.</summary>
    internal static class MvxBindingRegistry
    {
        public const string ResAuto = "http://schemas.android.com/apk/res-auto";

        public static readonly Dictionary<string, IMvxValueConverter> Converters = new Dictionary<string, IMvxValueConverter>();

        public static readonly TargetRegistry Targets = new TargetRegistry();

        internal sealed class TargetRegistry : IMvxTargetBindingFactoryRegistry
        {
            private readonly List<IMvxPluginTargetBindingFactory> _factories = new List<IMvxPluginTargetBindingFactory>();

            public void RegisterFactory(IMvxPluginTargetBindingFactory factory)
            {
                _factories.Add(factory);
            }

            /// <summary>A registered custom binding of the target, or else the view's property of that name.</summary>
            public IMvxTargetBinding Create(View view, string targetName)
            {
                return _factories.Select(f => f.CreateBinding(view, targetName)).FirstOrDefault(b => b != null)
                    ?? new PropertyBinding(view, targetName);
            }
        }

        private sealed class PropertyBinding : IMvxTargetBinding
        {
            private readonly View _view;
            private readonly System.Reflection.PropertyInfo _property;

            public PropertyBinding(View view, string name)
            {
                _view = view;
                _property = view.GetType().GetProperty(name)
                    ?? throw new InvalidOperationException("No target " + name + " on " + view.GetType().Name);
            }

            public Type TargetType => _property.PropertyType;

            public void SetValue(object value)
            {
                if (TargetType == typeof(string))
                    value = value?.ToString();
                _property.SetValue(_view, value);
            }
        }
    }
}
