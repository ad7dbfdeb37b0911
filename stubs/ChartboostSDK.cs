// Stand-in for the Chartboost ad SDK (ChartboostSDK.Chartboost and CBLocation): nothing leaves the
// machine. A cached interstitial is only remembered, and showing it logs and uses it up. The SDK's
// enums the game ships stay in src/ChartboostSDK.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        internal static void Forget() { cached.Clear(); }

        public static void cacheInterstitial(CBLocation location) { cached.Add(location); }

        public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log(cached.Remove(location) ? "Chartboost interstitial shown: " + location : "Chartboost: no interstitial cached at " + location);
        }
    }
}
