// Stand-in for the StartApp SDK's Unity wrapper, not the SDK: each call prints what it would do.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType { AUTOMATIC }

        public enum BannerPosition { TOP }

        public static void init() => Console.WriteLine("StartApp initialized");

        public static void showSplash() => Console.WriteLine("StartApp splash shown");

        public static void loadAd() => Console.WriteLine("StartApp ad loading");

        public static void showAd() => Console.WriteLine("StartApp ad shown");

        public static void addBanner(BannerType type, BannerPosition position) =>
            Console.WriteLine("StartApp " + type + " banner added at " + position);
    }
}
