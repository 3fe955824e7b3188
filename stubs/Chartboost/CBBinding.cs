// Stands in for the Chartboost ad service, which is not rebuilt: each call is printed and no ad is
// ever on screen.
using UnityEngine;

namespace Chartboost
{
    public static class CBBinding
    {
        static void Say(string call) => Engine.Log("[ads] " + call);

        public static void init(string appId, string appSignature) => Say("init");
        public static void cacheInterstitial(string location) => Say("cacheInterstitial " + location);
        public static void cacheMoreApps() => Say("cacheMoreApps");
        public static void showInterstitial(string location) => Say("showInterstitial");
        public static void showMoreApps() => Say("showMoreApps");
        public static void pause(bool paused) => Say("pause " + paused);
        public static void destroy() => Say("destroy");
        public static bool onBackPressed() { Say("onBackPressed"); return false; }
        public static bool isImpressionVisible() => false;
    }
}
