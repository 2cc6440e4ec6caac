using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Ad event handlers.
    internal interface IAdListener
    {
        // Called when an ad is received from the server.
        void FireAdLoaded();

        // Called when there was a problem getting an ad from the server.
        void FireAdFailedToLoad(string message);

        // Called when an ad is opened.
        void FireAdOpened();

        // Called when an ad is about to close.
        void FireAdClosing();

        // Called when an ad has closed.
        void FireAdClosed();

        // Called when a user leaves the application by tapping on an ad.
        void FireAdLeftApplication();
    }

    // Client API for banner ads.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner ad with the given properties.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a banner ad with the given request.
        void LoadAd(AdRequest request);

        // Show the BannerView on the screen.
        void ShowBannerView();

        // Hide the BannerView from the screen.
        void HideBannerView();

        // Destroys the current native banner view.
        void DestroyBannerView();
    }

    // Client API for interstitial ads.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad with the given Ad unit ID.
        void CreateInterstitialAd(string adUnitId);

        // Loads an interstitial ad with the given request.
        void LoadAd(AdRequest request);

        // Returns whether the interstitial ad has loaded.
        bool IsLoaded();

        // Displays the interstitial ad if one is loaded, otherwise does nothing.
        void ShowInterstitial();

        // Destroys the current interstitial ad.
        void DestroyInterstitial();
    }
}
