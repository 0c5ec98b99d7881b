/*
 * Declares the callback contracts that game code implements to receive results from the ad SDK,
 * grouped by ad format. Several formats come as a pair. One is a load listener whose OnError(code,
 * message) reports failure and whose format-specific load method hands over the ad object. The
 * other is an interaction listener for show, click, close and playback events once the ad is
 * displayed. Feed and draw-feed loads deliver read-only lists, and INativeAdListener passes a raw
 * AndroidJavaObject alongside the NativeAd. The interfaces hold no state, and the order of calls
 * is set by whatever invokes them.
 */
using UnityEngine;
using System.Collections.Generic;

/**
* 提交给client的回调监听方法
* 监听接口按照广告类型做了大致的分类（只粗略罗列了部分需要client需求的接口方法，当前有可能会有遗漏之处）
* 接口的接入是一个循序渐进的过程，开发者只需实现目前需要的方法即可，如后续代码需要对更多接口进行实现，再按需求添加即可,每个接口均为非必须
*/

namespace ByteDance.Union
{
    /**全屏视频广告加载*/
    public interface IFullScreenVideoAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载成功*/
        void OnFullScreenVideoAdLoad(FullScreenVideoAd ad);

        /**视频缓存成功*/
        void OnFullScreenVideoCached();
    }

    /**全屏视频广告交互*/
    public interface IFullScreenVideoAdInteractionListener
    {
        /**
        广告显示回调  
        当广告条数大于1条时，再次调用广告的show方法会触发该回调（例：当playable和全屏视频各返回一条的时候 playable展示后再调用show 会回调该方法）
        */
        void OnAdShow();

        /**广告的下载bar点击回调*/
        void OnAdVideoBarClick();

        /**广告关闭回调*/
        void OnAdClose();

        /**视频播放完成回调*/
        void OnVideoComplete();

        /**视频跳过回调*/
        void OnSkippedVideo();

        /**播放错误回调*/
        void OnVideoError();
    }

    /**信息流广告加载*/
    public interface IFeedAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载信息流广告*/
        void OnFeedAdLoad(IReadOnlyList<FeedAd> ads);
    }

    /**视频交互广告回调*/
    public interface IVideoAdListener
    {
        /**当视频加载完毕*/
        void OnVideoLoad(FeedAd feedAd);

        /**视频播放出错*/
        void OnVideoError(int var1, int var2);

        /**视频开始播放*/
        void OnVideoAdStartPlay(FeedAd feedAd);

        /**视频播放暂停*/
        void OnVideoAdPaused(FeedAd feedAd);

        /**视频开始继续播放*/
        void OnVideoAdContinuePlay(FeedAd feedAd);
    }

    /**插屏广告加载回调*/
    public interface IInteractionAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载插屏广告*/
        void OnInteractionAdLoad(InteractionAd ad);
    }

    /**插屏广告加载交互回调*/
    public interface IInteractionAdInteractionListener
    {
        /**广告点击*/
        void OnAdClicked();

        /**广告显示*/
        void OnAdShow();

        /**广告关闭*/
        void OnAdDismiss();
    }

    /**激励视频广告加载回调*/
    public interface IRewardVideoAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载激励视频成功*/
        void OnRewardVideoAdLoad(RewardVideoAd ad);

        /**视频缓存成功*/
        void OnRewardVideoCached();
    }

    /**激励视频交互回调*/
    public interface IRewardAdInteractionListener
    {
        /**广告正式显示*/
        void OnAdShow();

        /**点击下载bar*/
        void OnAdVideoBarClick();

        /**广告被关闭*/
        void OnAdClose();

        /**视频广告播放完成回调*/
        void OnVideoComplete();

        /**视频播放出错回调*/
        void OnVideoError();

        /**奖励验证结果
      * @param rewardVerify   是否抵达有效观看
      * @param rewardAmount   代码位配置的奖励数量
      * @param rewardName     代码位配置的奖励名称
      * */
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
    }

    /**开屏广告加载回调*/
    public interface ISplashAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载开屏广告*/
        void OnSplashAdLoad(SplashAd ad);
    }

    /**开屏广告监听*/
    public interface ISplashAdInteractionListener
    {
        /**广告点击*/
        void OnAdClicked(int var2);

        /**广告显示*/
        void OnAdShow(int var2);

        /**广告跳过(目前不会触发该回调)*/
        void OnAdSkip();

        /**广告倒计时结束*/
        void OnAdTimeOver();
    }

    /**banner广告加载*/
    public interface IBannerAdListener
    {
        /**
        加载错误
        @param code 错误码
        @param message 错误信息
      */
        void OnError(int code, string message);

        /**banner广告加载*/
        void OnBannerAdLoad(BannerAd ad);
    }

    /**banner广告加载交互回调*/
    public interface IBannerAdInteractionListener
    {
        /**广告点击*/
        void OnAdClicked(int var2);

        /**广告显示*/
        void OnAdShow(int var2);
    }

    /// <summary>
    /// Dislike callbacks carry no ad object, so an implementer that needs to know which ad was
    /// dismissed must keep that reference itself.
    /// </summary>
    public interface IDislikeInteractionListener
    {
        /// <summary>
        /// Takes an int and a string, named var1 and var2 as they stand. This interface sets no
        /// range or format for either value, so implementations should accept any value.
        /// </summary>
        void OnSelected(int var1, string var2);

        /// <summary>
        /// Takes no arguments, so nothing about the abandoned choice reaches the implementer.
        /// </summary>
        void OnCancel();
    }

    /**原生模版广告加载回调*/
    public interface INativeAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载原生模板成功*/
        void OnNativeAdLoad(AndroidJavaObject list, NativeAd ad);
    }

    /**draw feed广告加载回调*/
    public interface IDrawFeedAdListener
    {
        /**加载错误*/
        void OnError(int code, string message);

        /**加载成功*/
        void OnDrawFeedAdLoad(IReadOnlyList<DrawFeedAd> ads);
    }
}
