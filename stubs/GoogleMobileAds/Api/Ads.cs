// Stand-in for the Google Mobile Ads plugin: no ad service and no network; a banner and an
// interstitial keep only whether they are loaded and shown.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public bool IsLoaded { get; private set; }

        public bool IsShown { get; private set; }

        public void LoadAd(AdRequest request)
        {
            IsLoaded = true;
            IsShown = true;
        }

        public void Show()
        {
            IsShown = IsLoaded;
        }

        public void Hide()
        {
            IsShown = false;
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public bool IsShown { get; private set; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            IsShown = loaded;
        }
    }
}
