// Stand-in for Android's app layer (no Android runs here): activities with their lifecycle run by
// the stand-in device, the application context, and native fragments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    /// <summary>Declares an activity for the manifest.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    /// <summary>The application; its Context is the application context.</summary>
    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
    }

    /// <summary>Options of an activity start.</summary>
    public class ActivityOptions
    {
        /// <summary>
        /// Ignores the activity and gives empty options, where Android builds scene-transition
        /// options from the activity's window.
        /// </summary>
        public static ActivityOptions MakeSceneTransitionAnimation(Activity activity)
        {
            return new ActivityOptions();
        }

        public Bundle ToBundle()
        {
            return new Bundle();
        }
    }

    /// <summary>
    /// One screen. The device runs its lifecycle; FindViewById searches its content view.
    /// </summary>
    public class Activity : ContextWrapper
    {
        private View _content;
        private bool _created, _started;

        public Activity()
        {
            FragmentManager = new FragmentManager(this);
        }

        public Intent Intent { get; set; }

        public string Title { get; set; }

        public Window Window { get; } = new Window();

        public FragmentManager FragmentManager { get; }

        public MenuInflater MenuInflater => new MenuInflater(this);

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public bool IsFinishing { get; private set; }

        /// <summary>Gets a value indicating whether the activity is resumed (in front).</summary>
        public bool IsResumed { get; private set; }

        /// <summary>Gets the content view.</summary>
        public View ContentView => _content;

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            _content = view;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return _content?.FindViewById<T>(id);
        }

        public void Finish()
        {
            IsFinishing = true;
            Device.Finish(this);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>
        /// Builds the options menu as Android does: the activity's items, then those of each fragment
        /// with a visible menu.
        /// </summary>
        public IMenu CreateOptionsMenu()
        {
            var menu = new Menu();
            OnCreateOptionsMenu(menu);
            foreach (var fragment in FragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsMenuVisible))
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
            return menu;
        }

        /// <summary>
        /// Hands a chosen options item to the activity, then to the fragments with a visible menu.
        /// </summary>
        public bool SelectOptionsItem(IMenuItem item)
        {
            return OnOptionsItemSelected(item)
                || FragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsMenuVisible).ToList().Any(f => f.OnOptionsItemSelected(item));
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void PerformCreate()
        {
            var declaration = GetType().GetCustomAttribute<ActivityAttribute>(false);
            // Android resolves the manifest's theme and icon when the app is built; this stub
            // checks them at each create and throws NotFoundException for one the Resources folder
            // lacks.
            Resources.Check(declaration?.Theme);
            Resources.Check(declaration?.Icon);
            _created = true;
            // A null bundle is passed every time, and nothing checks that an override called
            // base.OnCreate, which Android enforces with SuperNotCalledException.
            OnCreate(null);
        }

        internal void PerformPostCreate()
        {
            OnPostCreate(null);
        }

        internal void PerformStart()
        {
            if (_started)
                return;
            _started = true;
            OnStart();
        }

        internal void PerformResume()
        {
            if (IsResumed)
                return;
            IsResumed = true;
            OnResume();
            FragmentManager.Resume();
        }

        internal void PerformPause()
        {
            if (!IsResumed)
                return;
            IsResumed = false;
            FragmentManager.Pause();
            OnPause();
        }

        internal void PerformStop()
        {
            if (!_started)
                return;
            _started = false;
            OnStop();
        }

        internal void PerformDestroy()
        {
            if (_created)
                OnDestroy();
            _created = false;
        }
    }

    /// <summary>
    /// A part of an activity's screen with its own view and lifecycle.
    /// </summary>
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public View View { get; internal set; }

        public bool HasOptionsMenu { get; private set; }

        public bool IsMenuVisible { get; private set; } = true;

        internal bool IsResumed { get; set; }

        public void SetHasOptionsMenu(bool hasMenu)
        {
            HasOptionsMenu = hasMenu;
        }

        public void SetMenuVisibility(bool menuVisible)
        {
            IsMenuVisible = menuVisible;
        }

        public string GetString(int resId)
        {
            return Activity.GetString(resId);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }
    }

    /// <summary>
    /// Keeps an activity's fragments and runs their lifecycle with the activity's.
    /// </summary>
    public class FragmentManager
    {
        private readonly Activity _activity;
        private readonly List<Fragment> _fragments = new List<Fragment>();

        internal FragmentManager(Activity activity)
        {
            _activity = activity;
        }

        internal IReadOnlyList<Fragment> Fragments => _fragments.ToList();

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        /// <summary>Adds the fragment to a container and creates its view at once.</summary>
        internal void Add(ViewGroup container, Fragment fragment)
        {
            _fragments.Add(fragment);
            fragment.Activity = _activity;
            fragment.OnCreate(null);
            // The view from OnCreateView is kept but not added to container, whereas Android adds
            // it to the container.
            fragment.View = fragment.OnCreateView(LayoutInflater.From(_activity), container, null);
            if (_activity.IsResumed)
                Resume(fragment);
        }

        internal void Remove(Fragment fragment)
        {
            if (!_fragments.Remove(fragment))
                return;
            // Only OnPause runs for a removed fragment, and its Activity stays set; Android also
            // calls OnStop, OnDestroyView, OnDestroy and OnDetach.
            Pause(fragment);
            fragment.View = null;
        }

        internal void Resume()
        {
            _fragments.ForEach(Resume);
        }

        internal void Pause()
        {
            _fragments.ForEach(Pause);
        }

        private static void Resume(Fragment fragment)
        {
            if (fragment.IsResumed)
                return;
            fragment.IsResumed = true;
            fragment.OnResume();
        }

        private static void Pause(Fragment fragment)
        {
            if (!fragment.IsResumed)
                return;
            fragment.IsResumed = false;
            fragment.OnPause();
        }
    }

    /// <summary>A set of fragment changes.</summary>
    public class FragmentTransaction
    {
        private readonly FragmentManager _manager;
        private readonly List<Fragment> _removed = new List<Fragment>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _removed.Add(fragment);
            return this;
        }

        public int Commit()
        {
            // Removals happen at once and 0 is returned; Android runs a committed transaction
            // later on the main thread and returns a negative number when it was not added to the
            // back stack.
            _removed.ForEach(_manager.Remove);
            return 0;
        }
    }
}
