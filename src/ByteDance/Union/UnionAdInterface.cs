using UnityEngine;

/**
	        Vertical 竖屏
            Horizontal 横屏
 * */
namespace ByteDance.Union
{
    /// <summary>
    /// Explicit numbers; keep them unchanged when adding members.
    /// </summary>
    public enum AdOrientation
    {
        Vertical = 0,
        Horizontal = 1
    }

    /**    Adslottype定义常量
                类型	           属性	     描述
                public static final int 	Ad_TYPE_BANNER	        banner广告
                public static final int 	Ad_TYPE_INTERACTIONAd	interactionAd 插屏广告
                public static final int 	Ad_TYPE_SPLASH	        splash 开屏广告（部分版本可点击）
                public static final int 	Ad_TYPE_CACHED_SPLASH	splash 开屏广告(不可点击)
                public static final int 	Ad_TYPE_FEED	        feed 广告
                public static final int 	Ad_TYPE_REWARD_VIDEO	激励视频
                public static final int 	Ad_TYPE_FULLSCREEN_VIDEO	全屏视频广告
                public static final int 	Ad_TYPE_DRAW_FEED	    竖版视频流广告
 *  */

    public enum AdSlotType
    {
        /// <summary>
        /// The numbers follow the order of the constant table above, starting at 0 for Banner. Keep
        /// each value fixed, since code may compare them as integers.
        /// </summary>
        Banner = 0,
        InteractionAd = 1,
        Splash = 2,
        CachedSplash = 3,
        Feed = 4,
        RewardVideo = 5,
        FullScreenVideo = 6,
        DrawFeed = 7
    }
}
