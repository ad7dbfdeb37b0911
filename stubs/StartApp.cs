// Stand-in for the StartApp ad SDK (StartApp.StartAppWrapper): nothing leaves the machine; showing
// an ad logs the mode that was loaded.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum AdMode { OFFERWALL }

        static AdMode? loadedMode;

        internal static void Forget() { loadedMode = null; }

        public static void init() { }

        public static void loadAd(AdMode mode) { loadedMode = mode; }

        public static void showAd() { Debug.Log(loadedMode == null ? "StartApp: no ad loaded" : "StartApp ad shown: " + loadedMode); }
    }
}
