// Stand-in for the ad service (not a rebuild): a failed load (the stand-in never fails).
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
