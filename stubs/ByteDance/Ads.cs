// Stand-ins for pieces of the ad SDK (an ad service is not rebuilt here): ad types that the
// listener interfaces only name.
namespace ByteDance.Union
{
    public sealed class FullScreenVideoAd
    {
    }

    public sealed class InteractionAd
    {
    }

    public sealed class RewardVideoAd
    {
    }

    public sealed class SplashAd
    {
    }

    public sealed class BannerAd
    {
    }

    public sealed class NativeAd
    {
    }
}
