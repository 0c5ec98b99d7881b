/*
 * Adapts a Java dislike callback to IDislikeInteractionListener: the Java side calls the lowercase
 * methods by name, and each forwards its arguments to the listener through
 * UnityDispatcher.PostTask rather than calling it directly.
 */
using UnityEngine;

namespace ByteDance.Union
{
    internal sealed class DislikeInteractionCallback : AndroidJavaProxy
    {
        private readonly IDislikeInteractionListener listener;

        public DislikeInteractionCallback(IDislikeInteractionListener listener) : base("com.bytedance.sdk.openadsdk.TTAdDislike$DislikeInteractionCallback")
        {
            this.listener = listener;
        }

        public void onSelected(int position, string value)
        {
            UnityDispatcher.PostTask(() => listener.OnSelected(position, value));
        }

        public void onCancel()
        {
            UnityDispatcher.PostTask(() => listener.OnCancel());
        }
    }
}
