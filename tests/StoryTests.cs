/*
 * Each story level has a builder that creates the level by number with its starting and later
 * objects, attaches the handlers and starts it. Each test then plays one winning path and one or
 * more losses. Each path uses a fresh level in its own using block, so every level is disposed
 * before the next is built. Paths mix drops, direct calls of handler methods and Run(seconds) for
 * timed steps. The run times bracket each delay; for example, in Idol, 3.9 seconds is not yet a
 * win and 0.2 more is, so that win lands between 3.9 and 4.1 seconds.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The story levels: one test a level, the win path, then the losses.</summary>
public class StoryTests
{
    private static Level SnowWhite()
    {
        // Level 20; appleTree is both the Q_getApple handler's object and the source of prop 118.
        Level level = new Level(20, "xiaofen xiaplanBai xiaohei prince appleTree poisonApple boxClose bCl box",
            "xiaofenHui xiaokanMirror xiaolanQueen xiaolanBaiDao xiaoheiDun xiaofenHuitang xiaoheiLeft boxOpen shose");
        level.Add<Q_shoose>("xiaofen");
        level.Add<Q_getApple>("appleTree");
        level.AddProp("appleTree", 118);
        level.Add<Q_PoisonApple>("xiaplanBai");
        level.Add<Q_xiaohei>("prince");
        level.Add<Q_box>("box");
        return level.Start();
    }

    [Fact]
    public void SnowWhite_ShoesMirrorAndPrince()
    {
        using (Level level = SnowWhite())
        {
            // OpenBox, called directly, shows the shoes and the open box.
            level.Obj("box").GetComponent<Q_box>().OpenBox();
            Assert.True(level.On("shose") && level.On("boxOpen"));
            // Item 117 on xiaofen swaps her for xiaofenHui.
            level.Drop(117, "xiaofen");
            Assert.True(level.On("xiaofenHui") && !level.On("xiaofen"));
            GameObject poison = level.Obj("poisonApple");
            // Three clicks on the tree are needed to get 118.
            for (int i = 0; i < 3; i++)
            {
                level.Obj("appleTree").GetComponent<Q_getApple>().ClickProp();
            }
            // Unity's overloaded == makes a destroyed object compare equal to null, so this checks
            // that poisonApple was destroyed.
            Assert.True(level.Holds(118) && poison == null);
            // Dropping 118 on xiaplanBai shows the mirror and locks input; 0.6 seconds later the
            // queen is shown and input returns.
            level.Drop(118, "xiaplanBai");
            Assert.True(level.On("xiaokanMirror") && !level.manager.isGameStart);
            level.Run(0.6f);
            Assert.True(level.On("xiaolanQueen") && level.manager.isGameStart);
            // The prince's step does not win at once; the win follows after 0.1 seconds.
            level.Obj("prince").GetComponent<Q_xiaohei>().XiaoheiWangzi();
            Assert.False(level.Won);
            level.Run(0.1f);
            Assert.True(level.Won && level.On("xiaofenHuitang"));
            Assert.Contains("女主变灰姑娘女二变王后，男主亲女主", level.Output);
        }
        using (Level level = SnowWhite())
        {
            // Item 116 on xiaplanBai loses immediately.
            level.Drop(116, "xiaplanBai");
            Assert.True(level.Lost && level.On("xiaolanBaiDao") && level.On("boxClose"));
        }
    }

    private static Level Summoning()
    {
        // Level 21, where 135 on baolong leads to the win and 136 on gunqiu to the loss.
        Level level = new Level(21, "baolong gunqiu xiaohuangnone biaoright biaoleft xiaofen",
            "xiaohuanghuan light baolongshou zhuabiao biaoda daxiaofen");
        level.Add<Q_baolong>("baolong");
        level.Add<Q_gunqiu>("gunqiu");
        return level.Start();
    }

    [Fact]
    public void Summoning_TheDinosaurWins()
    {
        using (Level level = Summoning())
        {
            level.Drop(135, "baolong");
            // At 4.1 seconds baolongshou shows and light is hidden; the win comes by 9.1 seconds
            // in total.
            level.Run(4.1f);
            Assert.True(level.On("baolongshou") && !level.On("light"));
            level.Run(5);
            Assert.True(level.Won && level.On("zhuabiao"));
            Assert.Contains("男二召唤出暴龙兽【成功】", level.Output);
        }
        using (Level level = Summoning())
        {
            level.Drop(136, "gunqiu");
            // The wrong drop loses with no time run.
            Assert.True(level.Lost && level.On("daxiaofen"));
        }
    }

    private static Level MagicGirl()
    {
        // Level 22: night, then transformation, then the guard.
        Level level = new Level(22, "sky xiaofen biao xiaohei AttackEnd",
            "blackSky xiaofenmoda xiaofenbian xiaohong xiaofenda Attack xiaoheixiao dabiao daxiaofen biaoda");
        level.Add<Q_changeSky>("sky");
        level.Add<Q_xiaofenbian>("xiaofen");
        level.Add<Q_Baobiao>("biao");
        return level.Start();
    }

    [Fact]
    public void MagicGirl_TransformsAtNightAndBeatsTheGuard()
    {
        using (Level level = MagicGirl())
        {
            // Item 120 darkens the sky before 121 transforms xiaofen, and xiaohong shows with
            // input back on after 1.1 seconds.
            level.Drop(120, "sky");
            level.Drop(121, "xiaofen");
            Assert.True(level.On("blackSky") && level.On("xiaofenbian"));
            level.Run(1.1f);
            Assert.True(level.On("xiaohong") && level.manager.isGameStart);
            // Hitting the guard after transforming wins 1.1 seconds later.
            level.Obj("biao").GetComponent<Q_Baobiao>().HitBaobiao();
            level.Run(1.1f);
            Assert.True(level.Won && level.On("dabiao"));
            Assert.Contains("女主变身打保镖", level.Output);
        }
        using (Level level = MagicGirl())
        {
            // With 122 instead of 121 there is no transformation, so the same hit loses at once
            // and logs a different line.
            level.Drop(122, "xiaofen");
            level.Obj("biao").GetComponent<Q_Baobiao>().HitBaobiao();
            Assert.True(level.Lost && level.On("daxiaofen"));
            Assert.Contains("女主不换装棍子打保镖", level.Output);
        }
    }

    private static Level Painters()
    {
        // Level 23; huatong is both the Q_gethuatong object and the source of prop 130.
        Level level = new Level(23, "xiaofen xiaohei fangao bijiasuo FGhightLight bikaHighLight xiaolanSet huatong",
            "fangaolinghun bikalinghun xiaoheiFen xiangrikui xiaoheiLan bikaHua huocairen fangaoWhite xiaolanAngry");
        level.Add<Q_xiaofenSet>("xiaofen");
        level.Add<Q_fg>("fangao");
        level.Add<Q_BKS>("bijiasuo");
        level.Add<Q_gethuatong>("huatong");
        level.AddProp("huatong", 130);
        return level.Start();
    }

    [Fact]
    public void Painters_VanGoghsSpiritWins()
    {
        using (Level level = Painters())
        {
            level.Drop(126, "xiaofen");
            // Three clicks yield 130.
            for (int i = 0; i < 3; i++)
            {
                level.Obj("huatong").GetComponent<Q_gethuatong>().ClickProp();
            }
            // Turning raycastTarget off on the Image stops UI clicks reaching huatong afterwards.
            Assert.True(level.Holds(130) && !level.Obj("huatong").GetComponent<Image>().raycastTarget);
            level.Drop(130, "xiaofen");
            Assert.True(level.Won && level.On("xiangrikui"));
            Assert.Contains("梵高附体女主/女主画向日葵", level.Output);
        }
        using (Level level = Painters())
        {
            // Item 127 in place of 126 makes the same 130 drop a loss.
            level.Drop(127, "xiaofen");
            level.Drop(130, "xiaofen");
            Assert.True(level.Lost && level.On("bikaHua"));
        }
        using (Level level = Painters())
        {
            // Item 128 on bijiasuo leaves its highlight off.
            level.Drop(128, "bijiasuo");
            Assert.True(!level.On("bikaHighLight") && level.On("bijiasuo"));
            // Item 129 on fangao shows fangaoWhite with no loss yet; the loss follows within 1.1
            // seconds.
            level.Drop(129, "fangao");
            Assert.True(level.On("fangaoWhite") && !level.Lost);
            level.Run(1.1f);
            Assert.True(level.Lost && level.On("xiaolanAngry"));
        }
    }

    private static Level Tickets()
    {
        // Level 24; Q_xiaozong's XiaoZong call settles the outcome from which tickets were
        // dropped.
        Level level = new Level(24, "xiaofen xiaolan xiaohei xiaohuang xiaozong",
            "xiaofenhong xiaofenlan xiaolanlan xiaolanhong redAnim buleAnim xiaolanhuangAnim xiaolanZIAnim xiaolanAngry xiaozongnu");
        level.Add<Q_fenPiao>("xiaofen");
        level.Add<Q_lanPiao>("xiaolan");
        level.Add<Q_xiaozong>("xiaozong");
        return level.Start();
    }

    [Fact]
    public void MovieTickets_RedForHerBlueForHer()
    {
        using (Level level = Tickets())
        {
            // The win path puts 141 on xiaofen and 142 on xiaolan before calling XiaoZong.
            level.Drop(141, "xiaofen");
            level.Drop(142, "xiaolan");
            level.Obj("xiaozong").GetComponent<Q_xiaozong>().XiaoZong();
            // At 2.1 seconds the animation is shown and there is no win; by 4.1 seconds the win
            // has come and the animation is hidden.
            level.Run(2.1f);
            Assert.True(level.On("xiaolanhuangAnim") && !level.Won);
            level.Run(2);
            Assert.True(level.Won && !level.On("xiaolanhuangAnim"));
            Assert.Contains("男主女主看电影/男二女二看电影", level.Output);
        }
        using (Level level = Tickets())
        {
            // Swapping the two tickets loses within 4.1 seconds.
            level.Drop(142, "xiaofen");
            level.Drop(141, "xiaolan");
            level.Obj("xiaozong").GetComponent<Q_xiaozong>().XiaoZong();
            level.Run(4.1f);
            Assert.True(level.Lost && !level.Won);
        }
        using (Level level = Tickets())
        {
            // Calling XiaoZong with no tickets dropped loses at once.
            level.Obj("xiaozong").GetComponent<Q_xiaozong>().XiaoZong();
            Assert.True(level.Lost && level.On("xiaozongnu"));
        }
    }

    private static Level Idol()
    {
        // Level 25; chuyin starts hidden but carries Q_chuyinSing, so it takes drops once it is
        // shown.
        Level level = new Level(25, "xiaofen xiaohuang xiaohei", "chuyin chuyinsing xiaofenQ xiaohuangpu xiaohuangcong xiaofenhei xiaoheinv");
        level.Add<Q_xiaofenCong>("xiaofen");
        level.Add<Q_chuyinSing>("chuyin");
        level.Add<Q_xiaohuangCong>("xiaohuang");
        level.Add<Q_xiaoheinv>("xiaohei");
        return level.Start();
    }

    [Fact]
    public void Idol_TheSongWinsAndTheLeekLoses()
    {
        using (Level level = Idol())
        {
            // Item 149 replaces xiaofen with chuyin, so later drops target chuyin.
            level.Drop(149, "xiaofen");
            Assert.True(level.On("chuyin") && !level.On("xiaofen"));
            level.Drop(150, "chuyin");
            level.Run(3.9f);
            Assert.True(level.On("chuyinsing") && !level.Won);
            level.Run(0.2f);
            Assert.True(level.Won);
            Assert.Contains("女主角穿初音唱歌跳舞", level.Output);
        }
        using (Level level = Idol())
        {
            level.Drop(149, "xiaofen");
            // Item 146 on chuyin in place of 150 loses within 5.1 seconds and uses 146 up.
            level.Drop(146, "chuyin");
            level.Run(5.1f);
            Assert.True(level.Lost && level.On("xiaohuangpu") && !level.Holds(146));
            Assert.Contains("女主跳甩葱舞，男二扑", level.Output);
        }
        using (Level level = Idol())
        {
            // Item 146 on xiaohuang loses at once.
            level.Drop(146, "xiaohuang");
            Assert.True(level.Lost && level.On("xiaohuangcong"));
        }
    }

    private static Level Library()
    {
        // Level 26, where the seat must be raised and taken before the book is dropped.
        Level level = new Level(26, "xiaofen xiaohei shelf stool dun short",
            "xiaofenMagic xiaofenHigh holeBook book heart bigHole xiaoheiTakeaway xiaofenCry takeAwayAll sheep highF xiaofenDun");
        level.Add<Q_libryaryFen>("xiaofen");
        level.Add<Q_FenSit>("stool");
        level.Add<Q_libryaryBook>("shelf");
        level.Add<Q_libryaryHei>("xiaohei");
        level.Add<Q_FenDun>("dun");
        return level.Start();
    }

    [Fact]
    public void Library_TheBigBookWinsFromTheHighSeat()
    {
        using (Level level = Library())
        {
            level.Drop(164, "xiaofen");
            // ChangeFenState on dun swaps short for highF without causing a loss.
            level.Obj("dun").GetComponent<Q_FenDun>().ChangeFenState();
            Assert.True(level.On("highF") && !level.On("short") && !level.Lost);
            // FenSit then shows xiaofenHigh, and item 162 on the shelf wins within 1.1 seconds.
            level.Obj("stool").GetComponent<Q_FenSit>().FenSit();
            Assert.True(level.On("xiaofenHigh"));
            level.Drop(162, "shelf");
            level.Run(1.1f);
            Assert.True(level.Won && level.On("heart"));
            Assert.Contains("男女主坐在一起看大书/中间有爱心", level.Output);
        }
        using (Level level = Library())
        {
            // Item 163 on the shelf, with no seat taken, loses within 1.9 seconds without showing
            // xiaoheiTakeaway.
            level.Drop(163, "shelf");
            level.Run(1.9f);
            Assert.True(level.Lost && level.On("xiaofenCry") && !level.On("xiaoheiTakeaway"));
        }
        using (Level level = Library())
        {
            level.Drop(164, "xiaofen");
            // Calling ToSheep on xiaohei after 164 loses.
            level.Obj("xiaohei").GetComponent<Q_libryaryHei>().ToSheep();
            Assert.True(level.Lost && level.On("sheep"));
        }
    }

    private static Level Zombie()
    {
        // Level 27; the Button added to rightButton is assigned to Q_JudgeChange's rightButton
        // field in the same expression.
        Level level = new Level(27, "xiaolan xiaohuang xiaofen xiaohei bgL judge rightButton",
            "xiaolanjian Jian black xiaohongmaofu xiaolanzhi heibaohong xiaohongmao xiaohongmaoga xiaofenjian");
        level.Add<Q_xiaolanNajian>("xiaolan");
        level.Add<Q_jumpXiaohongmao>("xiaohuang");
        level.Add<Q_JudgeChange>("judge").rightButton = level.Add<Button>("rightButton");
        return level.Start();
    }

    [Fact]
    public void ZombieCostume_WithTheCharmAndTheSword()
    {
        using (Level level = Zombie())
        {
            // Item 110 on xiaolan shows both xiaolanjian and Jian.
            level.Drop(110, "xiaolan");
            Assert.True(level.On("xiaolanjian") && level.On("Jian"));
            // Item 176 on xiaohuang shows black and locks input for about half a second.
            level.Drop(176, "xiaohuang");
            Assert.True(level.On("black") && !level.manager.isGameStart);
            level.Run(0.5f);
            Assert.True(!level.On("black") && level.manager.isGameStart);
            Button button = level.Obj("rightButton").GetComponent<Button>();
            // Two clicks half a second apart, then 2.1 seconds, reach the win.
            button.onClick.Invoke();
            level.Run(0.5f);
            button.onClick.Invoke();
            level.Run(2.1f);
            Assert.True(level.Won && level.On("heibaohong"));
            // A third click after the win must not log the win line again; Assert.Single on the
            // regex matches requires exactly one occurrence.
            button.onClick.Invoke();
            level.Run(2.1f);
            Assert.Single(Regex.Matches(level.Output, "男主害怕抱女主"));
        }
        using (Level level = Zombie())
        {
            // Item 158 in place of 176, then one click, loses within 1.1 seconds.
            level.Drop(158, "xiaohuang");
            level.Run(0.5f);
            level.Obj("rightButton").GetComponent<Button>().onClick.Invoke();
            level.Run(1.1f);
            Assert.True(level.Lost && level.On("xiaohongmao"));
        }
    }
}
