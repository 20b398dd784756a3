// Stand-in for Unity Ads (UnityEngine.Advertisements), not the SDK; there is no ad server here.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // host: whether ads fill; false unless a test sets it.
        public static bool Fill;
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Console.WriteLine("Unity Ads initialized for " + gameId + (testMode ? " in test mode" : ""));
        }

        public static bool IsReady() => initialized && Fill;

        public static bool IsReady(string placementId) => IsReady();

        public static void Show()
        {
            if (IsReady())
                Console.WriteLine("Unity Ads video shown");
        }

        public static void Show(string placementId, ShowOptions options)
        {
            bool ready = IsReady(placementId);
            if (ready)
                Console.WriteLine("Unity Ads " + placementId + " shown");
            options.resultCallback?.Invoke(ready ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
