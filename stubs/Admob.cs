// Stand-in for the admob plugin: keeps which named banners show, at what size and place, and
// whether an interstitial is loaded, and prints what a player would see. No ad network is reached.
using System;
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
        public readonly string name;
        AdSize(string name) { this.name = name; }
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1, TOP_CENTER = 2, TOP_RIGHT = 3, MIDDLE_RIGHT = 6;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public static Admob Instance() { return instance; }

        /// <summary>Each shown banner by name: its size and position.</summary>
        public readonly Dictionary<string, (AdSize size, int position)> banners = new Dictionary<string, (AdSize, int)>();
        public bool interstitialLoaded;

        public void initAdmob(string bannerId, string interstitialId) { }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            banners[instanceName] = (size, position);
            Console.WriteLine("banner " + instanceName + " shows: " + size.name + " at " + position);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName)) Console.WriteLine("banner " + instanceName + " removed");
        }

        public void loadInterstitial() { interstitialLoaded = true; }
        public bool isInterstitialReady() { return interstitialLoaded; }

        public void showInterstitial()
        {
            interstitialLoaded = false;
            Console.WriteLine("interstitial shows");
        }
    }
}
