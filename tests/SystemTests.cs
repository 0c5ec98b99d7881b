/*
 * Tests for behaviour outside the levels. The language comes from a saved PlayerPrefs choice or
 * else from the current UI culture. Loading adds the other scene. A dot follows a path of points,
 * and a prop plays its type's sound. The asset check names the first achievement without a sprite.
 * The ad wrappers forward calls to a Java object and pass Java callbacks to a listener on the next
 * frame, and ad enums map to Android numbers. Each test builds its own Level and disposes it with
 * using.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ByteDance.Union;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>What the game does outside the levels: language, scenes, paths, sound, assets and the ad SDK.</summary>
public class SystemTests
{
    /// <summary>
    /// The order matches languageData.textAssets, and each asset's text names its own code, so the
    /// label shows which asset was chosen.
    /// </summary>
    private static readonly string[] Languages = { "CN", "CT", "EN", "JP", "KR" };

    /// <summary>A manager whose text assets each give "hello" as their own language's name.</summary>
    private static Level Localized(string saved, string culture, out Text label)
    {
        Level level = new Level(0);
        // When saved is null no Language choice is written here, and the tests then expect the
        // culture to decide.
        if (saved != null)
        {
            PlayerPrefs.SetString("Language", saved);
        }
        LocalizationManager manager = level.Add<LocalizationManager>("Localization");
        // The bye line is there to check that a line is split at its first '=', so GetValue("bye")
        // in Japanese gives "JP=x".
        manager.languageData = new LanguageData { textAssets = Array.ConvertAll(Languages, name => new TextAsset("hello=" + name + "\n\nbye=" + name + "=x\n")) };
        label = level.Add<Text>("Label");
        level.Add<LocalizationText>("Label").key = "hello";
        // The culture is swapped only around Start and restored in finally, even if Start throws,
        // so the choice is made during Start and other code sees the old culture.
        CultureInfo before = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            return level.Start();
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }

    [Fact]
    public void LanguageComesFromTheSavedChoiceElseFromTheSystem()
    {
        using (Level level = Localized("JP", "en-US", out Text label))
        {
            Assert.Equal("JP", label.text);
            Assert.Equal("JP=x", LocalizationManager.Instance.GetValue("bye"));
            // A key with no entry gives null.
            Assert.Null(LocalizationManager.Instance.GetValue("missing"));
        }
        // Chinese is told apart by region, with zh-TW mapped to CT; fr-FR has no asset of its own
        // and falls back to EN.
        Dictionary<string, string> bySystem = new Dictionary<string, string>
        {
            { "zh-CN", "CN" }, { "zh-TW", "CT" }, { "ja-JP", "JP" }, { "ko-KR", "KR" }, { "fr-FR", "EN" },
        };
        foreach (KeyValuePair<string, string> pair in bySystem)
        {
            using (Level level = Localized(null, pair.Key, out Text label))
            {
                Assert.Equal(pair.Value, label.text);
            }
        }
    }

    [Fact]
    public void LoadingAddsTheOtherScene()
    {
        // Both directions are run, so the loader must add whichever scene is not the current one.
        foreach (string[] scenes in new[] { new[] { "StartGame", "EscapeClass" }, new[] { "EscapeClass", "StartGame" } })
        {
            SceneManager.LoadSceneAsync(scenes[0], LoadSceneMode.Single);
            using Level level = new Level(0);
            level.Add<LoadingTest>("Loading");
            level.Start();
            // Right after Start the other scene is not loaded yet; after one Run(0) frame it is
            // loaded additively, and the first scene stays active.
            Assert.False(SceneManager.GetSceneByName(scenes[1]).isLoaded);
            level.Run(0);
            Assert.True(SceneManager.GetSceneByName(scenes[1]).isLoaded && SceneManager.GetActiveScene().name == scenes[0]);
        }
    }

    [Fact]
    public void PathGoesThroughItsPointsAndBack()
    {
        using Level level = new Level(0, "A B");
        level.Obj("A").transform.position = new Vector3(100, 0, 0);
        level.Obj("B").transform.position = new Vector3(100, 100, 0);
        DotTest dot = level.Add<DotTest>("Dot");
        dot.tranList = new[] { level.Obj("A").transform, level.Obj("B").transform };
        level.Start();
        // Sampled every 1.5 seconds, the dot is expected at A, B, A again, then the origin.
        foreach (Vector3 point in new[] { new Vector3(100, 0, 0), new Vector3(100, 100, 0), new Vector3(100, 0, 0), Vector3.zero })
        {
            level.Run(1.5f);
            Vector3 off = dot.transform.position - point;
            // The squared distance over x and y below 4 allows 2 units of error, and z is ignored.
            Assert.True(off.x * off.x + off.y * off.y < 4, dot.transform.position + " is not near " + point);
        }
    }

    [Fact]
    public void PropPlaysTheSoundOfItsType()
    {
        using Level level = new Level(20, "xiaofen", "xiaofenHui");
        level.Add<Q_shoose>("xiaofen");
        SoundManager sound = level.Add<SoundManager>("Sound");
        sound.effectSource = level.Add<AudioSource>("Sound");
        // One clip for each SoundType value, named after it, so Assert.Same can tell which clip
        // was played.
        sound.effects = new AudioClip[Enum.GetValues(typeof(SoundType)).Length];
        for (int i = 0; i < sound.effects.Length; i++)
        {
            sound.effects[i] = new AudioClip { name = ((SoundType)i).ToString() };
        }
        level.Start().Drop(117, "xiaofen");
        Assert.True(sound.effectSource.isPlaying);
        // Item 117 on xiaofen is expected to play the HuanZhuang effect.
        Assert.Same(sound.effects[(int)SoundType.HuanZhuang], sound.effectSource.clip);
    }

    [Fact]
    public void AssetCheckNamesOnlyTheFirstAchievementWithoutASprite()
    {
        using Level level = new Level(0);
        Test test = level.Add<Test>("Test");
        // Ids 2 and 3 both lack a sprite, and the log must name only id 2.
        test.achievementGrounp = new AchievementGrounp
        {
            achievementGrounps = new List<AchievementData>
            {
                new AchievementData { id = 1, sprite = new Sprite() },
                new AchievementData { id = 2 },
                new AchievementData { id = 3 },
            },
        };
        level.Start();
        Assert.Contains("图片为空,id为2", level.Output);
        Assert.DoesNotContain("id为3", level.Output);
        Assert.DoesNotContain("id为1", level.Output);
    }

    /// <summary>
    /// Records each callback as a string in arrival order, so the test can check both content and
    /// order.
    /// </summary>
    private sealed class Listener : IDislikeInteractionListener
    {
        public readonly List<string> heard = new List<string>();

        public void OnSelected(int var1, string var2)
        {
            heard.Add(var1 + " " + var2);
        }

        public void OnCancel()
        {
            heard.Add("cancel");
        }
    }

    [Fact]
    public void AdCallsReachJavaAndJavaCallsReachTheListenerNextFrame()
    {
        AndroidJavaObject java = new AndroidJavaObject("com.bytedance.sdk.openadsdk.TTAdDislike");
        AdDislike dislike = new AdDislike(java);
        Listener listener = new Listener();
        dislike.ShowDislikeDialog();
        dislike.SetDislikeInteractionCallback(listener);
        new DrawFeedAd(java).SetCanInterruptVideoPlay(true);
        // The Java object here keeps each call as a name and argument list in call order.
        Assert.Equal(new[] { "showDislikeDialog", "setDislikeInteractionCallback", "setCanInterruptVideoPlay" }, java.calls.ConvertAll(call => call.Key));
        Assert.Equal(true, java.calls[2].Value[0]);

        // The second call's first argument is the proxy that the wrapper passes to Java; invoking
        // it by method name stands for Java calling back.
        AndroidJavaProxy callback = (AndroidJavaProxy)java.calls[1].Value[0];
        callback.Invoke("onSelected", new object[] { 2, "boring" });
        callback.Invoke("onCancel", new object[0]);
        // Right after Invoke the listener has heard nothing, because delivery is deferred until a
        // PlayerLoop frame runs.
        Assert.Empty(listener.heard);
        PlayerLoop.Run(0);
        Assert.Equal(new[] { "2 boring", "cancel" }, listener.heard);
    }

    [Fact]
    public void AdEnumsMapToTheirAndroidNumbers()
    {
        // Vertical maps to 1 and Horizontal to 2, and the defined AdSlotType values map to 1 to 5
        // then 7 to 9, skipping 6.
        Assert.Equal(new[] { 1, 2 }, new[] { AdOrientation.Vertical.ToAndroid(), AdOrientation.Horizontal.ToAndroid() });
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 7, 8, 9 }, Array.ConvertAll((AdSlotType[])Enum.GetValues(typeof(AdSlotType)), type => type.ToAndroid()));
        // Values the mapping does not handle throw NotSupportedException; 8 is an Android number
        // above, yet as an AdSlotType value it throws, so the mapping is not a plain cast.
        Assert.Throws<NotSupportedException>(() => ((AdOrientation)5).ToAndroid());
        Assert.Throws<NotSupportedException>(() => ((AdSlotType)8).ToAndroid());
    }
}
