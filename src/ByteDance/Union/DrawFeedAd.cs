/*
 * A FeedAd for draw-feed ads that adds one setting, forwarded by method name to the wrapped Java
 * ad object.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public sealed class DrawFeedAd : FeedAd
    {
        internal DrawFeedAd(AndroidJavaObject ad) : base(ad)
        {
        }

        /// <summary>设置视频播放时是否可以被打断
        /// </summary>
        public void SetCanInterruptVideoPlay(bool support)
        {
            ad.Call("setCanInterruptVideoPlay", support);
        }
    }
}
