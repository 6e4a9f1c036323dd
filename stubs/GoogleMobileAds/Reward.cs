// Stand-in for the ad service (not a rebuild): the reward of a watched video.
using System;

namespace GoogleMobileAds.Api
{
    public class Reward : EventArgs
    {
    }
}
