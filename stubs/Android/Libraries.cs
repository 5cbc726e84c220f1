// Stand-ins for the Google Play Services ads, AboutPage and RecyclerViewAnimators bindings (their
// Xamarin packages are not served here). The ad network stand-in calls no network: it serves a blank
// banner and reports it loaded on the main thread.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Ads
{
    /// <summary>A banner size.</summary>
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    /// <summary>An ad request.</summary>
    public class AdRequest
    {
        /// <summary>Builds an ad request.</summary>
        public class Builder
        {
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    /// <summary>Hears an ad's events.</summary>
    public class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded()
        {
        }
    }

    /// <summary>A banner view: a loaded ad is a blank banner; it is paused and resumed with its screen.</summary>
    public class AdView : View
    {
        public AdView(Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsPaused { get; private set; }

        public void LoadAd(AdRequest request)
        {
            new Handler(Looper.MainLooper).Post(() => AdListener?.OnAdLoaded());
        }

        public void Pause()
        {
            IsPaused = true;
        }

        public void Resume()
        {
            IsPaused = false;
        }
    }
}

namespace AndroidAboutPage
{
    /// <summary>An about page item.</summary>
    public class Element
    {
        public string Title { get; set; }
    }

    /// <summary>Builds an about page: a column of its image, description and items.</summary>
    public class AboutPage
    {
        private readonly Context _context;
        private readonly List<string> _items = new List<string>();
        private int _image;
        private string _description;

        public AboutPage(Context context)
        {
            _context = context;
        }

        public AboutPage IsRTL(bool value) => this;

        public AboutPage SetImage(int resource)
        {
            _image = resource;
            return this;
        }

        public AboutPage SetDescription(string description)
        {
            _description = description;
            return this;
        }

        public AboutPage AddItem(Element element)
        {
            _items.Add(element.Title);
            return this;
        }

        public AboutPage AddEmail(string email) => AddItem(new Element { Title = "Contact us: " + email });

        public AboutPage AddWebsite(string url) => AddItem(new Element { Title = "Visit our website: " + url });

        public AboutPage AddPlayStore(string id) => AddItem(new Element { Title = "Rate us on the Play Store: " + id });

        public AboutPage AddTwitter(string id) => AddItem(new Element { Title = "Follow us on Twitter: " + id });

        public AboutPage AddInstagram(string id) => AddItem(new Element { Title = "Follow us on Instagram: " + id });

        public AboutPage AddFacebook(string id) => AddItem(new Element { Title = "Like us on Facebook: " + id });

        public View Create()
        {
            var page = new LinearLayout(_context, null) { Orientation = Orientation.Vertical };
            var image = new ImageView(_context, null);
            image.SetImageDrawable(_context.GetDrawable(_image));
            page.AddView(image);
            page.AddView(new TextView(_context, null) { Text = _description });
            foreach (var item in _items)
                page.AddView(new TextView(_context, null) { Text = item });
            return page;
        }
    }
}

namespace RecyclerViewAnimators.Animators
{
    /// <summary>Scales new rows in from the bottom; here it only holds its durations.</summary>
    public class ScaleInBottomAnimator : RecyclerView.ItemAnimator
    {
    }

    /// <summary>Slides new rows up; here it only holds its durations.</summary>
    public class SlideInUpAnimator : RecyclerView.ItemAnimator
    {
    }
}
