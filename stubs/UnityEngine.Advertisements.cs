// Stand-in for the Unity Ads service (UnityEngine.Advertisements): nothing leaves the machine. Every
// placement is ready and a shown ad finishes, unless a test's own call makes no ad ready.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool ready = true;

        /// <summary>For tests only: whether any ad is ready.</summary>
        public static void TestSetReady(bool isReady) { ready = isReady; }

        public static bool IsReady() { return ready; }
        public static bool IsReady(string placementId) { return ready; }

        public static void Show() { Debug.Log("Unity ad shown"); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Unity ad shown: " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
