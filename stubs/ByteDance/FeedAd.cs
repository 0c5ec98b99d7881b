// Stand-in for a piece of the ad SDK (an ad service is not rebuilt here): the feed ad that
// DrawFeedAd builds on, a wrapper of the Java ad object that it calls through.
using UnityEngine;

namespace ByteDance.Union
{
    public class FeedAd
    {
        internal readonly AndroidJavaObject ad;

        internal FeedAd(AndroidJavaObject ad)
        {
            this.ad = ad;
        }
    }
}
