// Stand-ins for the four ad networks (Unity Ads, AdMob, Heyzap, AppLovin), which are not rebuilt:
// each call prints one line saying what was asked, with its arguments. No ad is ever ready,
// preloaded or available, so none is shown.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId)
        {
            Debug.Log("[ads] Unity Ads: initialize " + gameId);
        }

        /// <summary>
        /// Unity Ads reports whether the default placement has an ad loaded; this stub loads
        /// nothing, so the answer never depends on any request.
        /// </summary>
        public static bool IsReady()
        {
            Debug.Log("[ads] Unity Ads: is an ad ready? no");
            return false;
        }

        public static void Show()
        {
            Debug.Log("[ads] Unity Ads: show");
        }
    }
}

namespace admob
{
    public enum AdPosition
    {
        TOP_LEFT,
        TOP_RIGHT,
        BOTTOM_CENTER
    }

    public sealed class AdSize
    {
        internal readonly int width;
        internal readonly int height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public sealed class Admob
    {
        private static readonly Admob instance = new Admob();

        public static Admob Instance()
        {
            return instance;
        }

        public void removeBanner(string name)
        {
            Debug.Log("[ads] AdMob: remove banner " + name);
        }

        public void removeNativeBanner(string name)
        {
            Debug.Log("[ads] AdMob: remove native banner " + name);
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int offset, string unitId, string name)
        {
            Debug.Log("[ads] AdMob: show native banner " + name + ", " + size.width + "x" + size.height + " at " + position
                + " offset " + offset + ", unit " + unitId);
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void start(string publisherId, int options)
        {
            Debug.Log("[ads] Heyzap: start " + publisherId + " options " + options);
        }
    }

    public static class HZVideoAd
    {
        public static void fetch()
        {
            Debug.Log("[ads] Heyzap: fetch video");
        }

        public static bool isAvailable()
        {
            Debug.Log("[ads] Heyzap: is a video available? no");
            return false;
        }

        public static void show()
        {
            Debug.Log("[ads] Heyzap: show video");
        }
    }

    public static class HZInterstitialAd
    {
        public static void fetch()
        {
            Debug.Log("[ads] Heyzap: fetch interstitial");
        }

        public static bool isAvailable()
        {
            Debug.Log("[ads] Heyzap: is an interstitial available? no");
            return false;
        }

        public static void show()
        {
            Debug.Log("[ads] Heyzap: show interstitial");
        }
    }
}

public static class AppLovin
{
    public static bool HasPreloadedInterstitial()
    {
        Debug.Log("[ads] AppLovin: is an interstitial preloaded? no");
        return false;
    }

    public static void ShowInterstitial()
    {
        Debug.Log("[ads] AppLovin: show interstitial");
    }

    public static void PreloadInterstitial()
    {
        Debug.Log("[ads] AppLovin: preload interstitial");
    }
}
