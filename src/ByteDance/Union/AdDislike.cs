/*
 * Wraps a Java ad object so C# code can drive its dislike (close) feature. Each public method
 * forwards to a Java method looked up by its name string, so those strings must match the methods
 * on the wrapped object.
 */
using UnityEngine;

namespace ByteDance.Union
{
    /// <summary>
    /// 广告关闭控件，调用ShowDislikeDialog()方法，弹出关闭窗口，数据会回调到外部。用户对广告不再感兴趣。
    /// <see https://partner.oceanengine.com/union/media/union/sdk/android/guide-2018112001537.html> 
    /// </see>
    /// </summary>
    public sealed class AdDislike
    {
        /// <summary>
        /// Java-side ad object; every call on this class is made on it.
        /// </summary>
        private readonly AndroidJavaObject ad;
        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }
        /// <summary>
        /// 展示一个简易dislike dialog，你也可以选择自己实现dislike dialog，不调用此方法，自己调用dislike
        /// dialog的from网络请求来上报数据。重要的是拿到重要数据上报事件，详瞧看代码的例子
        /// </summary>
        public void ShowDislikeDialog()
        {
            ad.Call("showDislikeDialog");
        }

        /// <summary>
        /// Wraps the C# listener in a DislikeInteractionCallback before handing it to the Java
        /// object.
        /// </summary>
        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            DislikeInteractionCallback callback = new DislikeInteractionCallback(listener);
            ad.Call("setDislikeInteractionCallback", callback);
        }
    }
}
