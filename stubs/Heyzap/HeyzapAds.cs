// Stand-in for the Heyzap ad service (not the real SDK): keeps what it was given and
// writes a line for each ad shown.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static bool gdprConsent;

        public static void Start(string publisher_id, int options) { }

        public static void SetGdprConsent(bool isGdprConsentGiven) { gdprConsent = isGdprConsentGiven; }
    }

    public static class HZInterstitialAd
    {
        public static void Show() { Console.WriteLine("Heyzap interstitial ad shown"); }
    }
}
