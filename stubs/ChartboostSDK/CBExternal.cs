// Stand-in for the Chartboost ad service (not the real SDK): writes a line for each ad shown.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class CBExternal
    {
        public static void cacheInterstitial(CBLocation location) { }

        public static void showInterstitial(CBLocation location) { Console.WriteLine("Chartboost interstitial ad shown"); }
    }
}
