// Stand-in for the Unity Ads SDK: no ad network; ready only in test mode, and Show prints.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public static class Advertisement
    {
        public static bool testMode;

        public static bool IsReady() { return testMode; }
        public static void Show() { Host.Print("Unity Ads: Show"); }
    }
}
