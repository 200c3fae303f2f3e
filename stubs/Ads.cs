// Stand-ins for the ad services: Unity Ads, Heyzap and the Google Mobile Ads script. No ad is
// shown; each logs which ad would show. An ad is ready once its service was started or fetched,
// and an interstitial shows only after it was requested.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool started;
        public static void Initialize(string appId, bool testMode) => started = true;
        public static bool isReady() => started;
        public static void Show(string zoneId) => Engine.Log("[ad] Unity Ads " + zoneId);
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        internal static bool started;
        public static void Start(string publisherId, int options) => started = true;
    }

    public static class HZVideoAd
    {
        static bool fetched;
        public static void Fetch() => fetched = HeyzapAds.started;
        public static bool IsAvailable() => fetched;
        public static void Show() => Engine.Log("[ad] Heyzap video");
    }

    public static class HZInterstitialAd
    {
        public static void Show() => Engine.Log("[ad] Heyzap interstitial");
    }
}

public static class GoogleMobileAdsDemoScript
{
    static bool requested;
    public static void RequestInterstitial() => requested = true;
    public static void ShowInterstitial()
    {
        if (requested) Engine.Log("[ad] AdMob interstitial");
    }
}
