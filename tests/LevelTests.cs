/*
 * Plays each level through the Level helper. A builder names the level's objects, adds the game's
 * scripts to some of them and calls Start. A test then drops pack items on objects by id, calls
 * scripts' action methods directly, and advances time with Run, which plays ceil(seconds × 60 −
 * 0.001) frames of 1/60 s. Asserts read the outcome from the Success and Failed panels, the named
 * objects' active flags, the pack and the captured console. Each using block builds a fresh level;
 * the loop discards routines whose owners were destroyed at the start of its next frame, so a
 * disposed level's pending timers never fire in the next block.
 */
using HAction;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a level: the win path, then the losses, each from a fresh level.</summary>
public class LevelTests
{
    /// <summary>
    /// The root stays inactive while scripts are added, so each script gets Awake and OnEnable only
    /// when Start activates the root; Start then plays max(1, ceil(−0.001)) = 1 frame, giving every
    /// active script Start and Update once.
    /// </summary>
    private static Level Bike()
    {
        Level level = new Level(2, "XiaoFen XiaoZi XiaoZIAndXIaoFengEnd XiaoZiTakeSanEnd",
            "BikeFront BikeFront1 XiaoFenTakeSan XiaoZIAndXIaoFeng XiaoZiTakeSan XiaoZiTakeSanBike XiaoFenCry");
        level.Add<HXiaoFen>("XiaoFen");
        level.Add<HXiaoZi>("XiaoZi");
        return level.Start();
    }

    [Fact]
    public void BikeAndUmbrella()
    {
        using (Level level = Bike())
        {
            // Drop looks for the grid holding 102, first putting a new prop with that id in the
            // pack when none does, then calls DropOn with XiaoFen's first BaseProp component.
            level.Drop(102, "XiaoFen");
            // No frame has run since the drop, so this checks only what the Drop call itself
            // switched on and off.
            Assert.True(level.On("XiaoFenTakeSan") && !level.On("XiaoFen"));
            level.Drop(103, "XiaoZi");
            // 3.1 s is 186 frames; a WaitForSeconds begun during the drop resumes on the first
            // frame whose clock reaches its end time, less 1e-4.
            level.Run(3.1f);
            Assert.True(level.Won && !level.On("XiaoZIAndXIaoFeng"));
            Assert.Contains("男主骑自行车女主坐车打伞", level.Output);
        }
        // A fresh level with both items going to XiaoZi, 103 first.
        using (Level level = Bike())
        {
            level.Drop(103, "XiaoZi");
            Assert.True(level.On("BikeFront"));
            level.Drop(102, "XiaoZi");
            level.Run(3.1f);
            Assert.True(level.Lost && level.On("XiaoFenCry"));
            Assert.Contains("男主自己打伞骑车走", level.Output);
        }
    }

    private static Level Balloon()
    {
        Level level = new Level(5, "XiaoFen XiaoZI QiQiu QiQiuEnd Npc TiZi",
            "XiaoZIFu XiaoFenPa NpcSmile QiQiu2 XiaoFenSmile XiaoZI2 XiaoFenJump XiaoFenCry NpcCry XiaoZiHei XiaoFenZhuo QiQiuBreak QiQiuDOwn");
        level.Add<HXiaoFen>("XiaoFen");
        level.Add<QiQiu>("QiQiu");
        level.Add<TiZi>("TiZi");
        return level.Start();
    }

    [Fact]
    public void Balloon_LadderWinsAndTheBalloonOrUmbrellaLoses()
    {
        using (Level level = Balloon())
        {
            // Action is called directly on the TiZi script, with no item dropped in this path.
            level.Obj("TiZi").GetComponent<TiZi>().Action();
            level.Run(1.1f);
            Assert.True(level.Won && level.On("QiQiu2") && level.On("NpcSmile"));
        }
        using (Level level = Balloon())
        {
            level.Obj("QiQiu").GetComponent<QiQiu>().Action();
            level.Run(1.1f);
            // Not lost after 66 frames but lost after 60 more, so the loss lands between 1.1 and
            // 2.1 s after the action.
            Assert.False(level.Lost);
            level.Run(1);
            Assert.True(level.Lost && level.On("NpcCry") && !level.On("QiQiu"));
        }
        using (Level level = Balloon())
        {
            level.Drop(102, "XiaoFen");
            // 30 frames, so this loss comes within half a second of the drop.
            level.Run(0.5f);
            Assert.True(level.Lost && level.On("QiQiuDOwn") && !level.On("QiQiuBreak"));
        }
    }

    private static Level Music()
    {
        Level level = new Level(3, "XiaoFen Stage QinPu", "XiaoFenWatch XiaoFenViolin XiaoHeiXIan XiaoFenFlute");
        // HXiaoFen goes on Stage, which is where this level's items are dropped.
        level.Add<HXiaoFen>("Stage");
        level.Add<QinPu>("QinPu");
        return level.Start();
    }

    [Fact]
    public void ViolinWinsOnlyWithTheWatch()
    {
        using (Level level = Music())
        {
            level.Drop(107, "Stage");
            level.Drop(108, "Stage");
            // Both drops and the win happen with no frame run, so the win is set during the second
            // Drop.
            Assert.True(level.Won && level.On("XiaoFenViolin") && !level.On("XiaoHeiXIan"));
            Assert.Contains("女主拉小提琴——合奏成功", level.Output);
        }
        using (Level level = Music())
        {
            level.Drop(108, "Stage");
            Assert.True(level.Lost && level.On("XiaoHeiXIan"));
        }
        using (Level level = Music())
        {
            level.Drop(109, "Stage");
            Assert.True(level.Lost && level.On("XiaoFenFlute"));
            Assert.Contains("女主吹奏笛子——南辕北辙", level.Output);
        }
        using (Level level = Music())
        {
            level.Obj("QinPu").GetComponent<QinPu>().Action();
            Assert.True(level.Lost && level.On("XiaoHeiXIan"));
        }
    }

    private static Level Garden()
    {
        Level level = new Level(4, "XiaoFen Flower Chou Machine Bottle XiaoFenTakeEnd",
            "JieWater XiaoFenDaoWater XiaoFenSmile Smile FlowerGood FlowerBad XiaoFenDaoCola XiaoFenCry2 XiaoFenTake XiaoFenCry1");
        level.Add<WaterMeachine>("Machine");
        // Machine gets WaterMeachine and then a Prop with id 106 and the default PICK type;
        // GetComponent returns the first match in the order added, so this order decides which
        // component a drop on Machine reaches.
        level.AddProp("Machine", 106);
        level.Add<Flower>("Flower");
        level.Add<WaterBottle>("Bottle");
        return level.Start();
    }

    [Fact]
    public void MachineWaterWinsAndTheFlowerTakesNoMoreAfterItsEnding()
    {
        using (Level level = Garden())
        {
            level.Drop(105, "Machine");
            // Right after the drop isGameStart is false; 36 frames later it is true with 106 in
            // the pack.
            Assert.False(level.manager.isGameStart);
            level.Run(0.6f);
            Assert.True(level.Holds(106) && level.manager.isGameStart && !level.On("JieWater"));
            level.Drop(106, "Flower");
            level.Run(1.1f);
            Assert.True(level.Won && level.On("FlowerGood") && !level.Obj("Flower").GetComponent<Image>().enabled);
            // Forcing isGameStart back to true takes that flag away as a reason for nothing to
            // happen, so the assert below checks that the flower ignores a drop after the win.
            level.manager.isGameStart = true;
            level.Drop(104, "Flower");
            level.Run(1.1f);
            Assert.False(level.On("FlowerBad") || level.Lost);
        }
        using (Level level = Garden())
        {
            level.Drop(104, "Flower");
            level.Run(1.1f);
            Assert.True(level.Lost && level.On("FlowerBad"));
        }
        using (Level level = Garden())
        {
            level.Obj("Bottle").GetComponent<WaterBottle>().Action();
            level.Run(1.1f);
            Assert.True(level.Lost && level.On("XiaoFenCry1"));
        }
    }

    private static Level Cat()
    {
        Level level = new Level(6, "XiaoFen XiaoZI Cat XiaoZi Start End CatRunEnd", "XiaoFenWei Mao2 HuoTui CatRun XiaoFenCat");
        // End is a child of Scene at the origin, as is Start, so this puts End 100 units along x
        // from Start.
        level.Obj("End").transform.position = new Vector3(100, 0, 0);
        HXiaoZiRun run = level.Add<HXiaoZiRun>("XiaoZi");
        // These fields are set after AddComponent yet still before Awake, since the root is
        // inactive until Start.
        run.startTras = level.Obj("Start").transform;
        run.endTrans = level.Obj("End").transform;
        level.Add<HCat>("Cat").hXiaoZiRun = run;
        // A NOTPICK prop with id 113 on Cat; the win path expects 113 in the pack after the cat's
        // Action.
        level.AddProp("Cat", 113, PropType.NOTPICK);
        level.Add<HXiaoFen>("XiaoFen");
        return level.Start();
    }

    [Fact]
    public void CatComesOnlyWithBellAndFishAndOtherwiseRunsOff()
    {
        using (Level level = Cat())
        {
            // Three items in this order, each followed by 66 frames, before the cat's Action is
            // called.
            foreach (int id in new[] { 115, 114, 151 })
            {
                level.Drop(id, "Cat");
                level.Run(1.1f);
            }
            level.Obj("Cat").GetComponent<HCat>().Action();
            Assert.True(level.Holds(113) && !level.On("Cat"));
            level.Drop(113, "XiaoFen");
            Assert.True(level.Won && level.On("XiaoFenCat") && !level.On("XiaoZI"));
        }
        using (Level level = Cat())
        {
            level.Obj("Cat").GetComponent<HCat>().Action();
            level.Run(1.1f);
            // Not lost and CatRun off after 66 frames, but lost after 180 more, so the loss comes
            // between 1.1 and 4.1 s after the action.
            Assert.True(!level.On("CatRun") && !level.Lost);
            level.Run(3);
            Assert.True(level.Lost);
        }
    }

    private static Level BlueApple(bool xiaoHuang)
    {
        Level level = new Level(10, "XiaoFen XiaoZi XiaoHuang", "XiaoFenCat XiaoHuangPu XiaoFenCatHei XiaoZilike XiaoFenXiu");
        // The root is still inactive, so this toggle sends no messages; it only decides whether
        // XiaoHuang is active when Start wakes the level.
        level.Obj("XiaoHuang").SetActive(xiaoHuang);
        level.Add<HXiaoFen>("XiaoFen");
        // The builder itself plays the drop and 66 frames, so each test only checks the outcome.
        level.Start().Drop(124, "XiaoFen");
        level.Run(1.1f);
        return level;
    }

    [Fact]
    public void BlueAppleWinsUnlessXiaoHuangIsThere()
    {
        using (Level level = BlueApple(false))
        {
            Assert.True(level.Won && level.On("XiaoFenXiu"));
            Assert.Contains("女主变猫耳朵/男主眼冒红心", level.Output);
        }
        using (Level level = BlueApple(true))
        {
            Assert.True(level.Lost && !level.On("XiaoHuang") && !level.On("XiaoFenCat"));
        }
    }

    private static Level Buffs()
    {
        Level level = new Level(12, "XiaoFen", "Red Blue Red2 Blue2 XiaoFenPlay XiaoFenSmile XiaoZiSmile XiaoZiChou");
        level.Add<HXiaoFen>("XiaoFen");
        return level.Start();
    }

    [Fact]
    public void PhoneWinsWithBothBuffs()
    {
        using (Level level = Buffs())
        {
            level.Drop(132, "XiaoFen");
            level.Drop(124, "XiaoFen");
            level.Drop(134, "XiaoFen");
            level.Run(0.6f);
            Assert.True(level.Won && level.On("Red2") && level.On("Blue2"));
            // The expected 0 makes Assert.Equal compare as float, so the alpha must be exactly
            // zero after 36 frames, not merely close.
            Assert.Equal(0, level.Obj("XiaoFen").GetComponent<CanvasGroup>().alpha);
        }
        using (Level level = Buffs())
        {
            level.Drop(134, "XiaoFen");
            level.Run(1.1f);
            Assert.True(level.Lost && level.On("XiaoZiChou") && !level.On("Red2"));
        }
    }

    private static Level Kitchen()
    {
        Level level = new Level(14, "XiaoFen XiaoFenCai XiaoZi",
            "XiaoFenTake XiaoFenQie XiaoFenQie2 XiaoFenQie4 XiaoFenGoodCai XiaoFenBadCai XiaoFenXiu");
        level.Add<HXiaoFen>("XiaoFen");
        // HXiaoFen also goes on the inactive XiaoFenTake; activation skips inactive children, so
        // that copy wakes only when the first drop switches XiaoFenTake on.
        level.Add<HXiaoFen>("XiaoFenTake");
        return level.Start();
    }

    [Fact]
    public void CookingWinsWithTheScarfAndTheDragonKnife()
    {
        using (Level level = Kitchen())
        {
            level.Drop(137, "XiaoFen");
            Assert.True(level.On("XiaoFenTake") && !level.On("XiaoFen"));
            level.Drop(138, "XiaoFenTake");
            // Not won at 192 frames but won by 216, so the win lands between 3.2 and 3.6 s after
            // the second drop.
            level.Run(3.2f);
            Assert.False(level.Won);
            level.Run(0.4f);
            Assert.True(level.Won && level.On("XiaoFenGoodCai") && level.On("XiaoFenXiu"));
        }
        using (Level level = Kitchen())
        {
            level.Drop(139, "XiaoFen");
            level.Run(0.8f);
            Assert.True(level.Lost && level.On("XiaoFenBadCai") && level.On("XiaoFenQie"));
        }
    }

    private static Level Classroom()
    {
        Level level = new Level(15, "XiaoFen XiaoLan XiaoHuang XiaoZi XiaoHuangRunEnd XiaoLanTakeEnd",
            "XiaoHuangRun XiaoLanTurn XiaoFenQiaoKeLi XiaoLanTake XiaoHuangQuestion XiaoHuangTurn2 XiaoFenBian XiaoZiXiu XiaoHuangPu");
        level.Add<HXiaoFen>("XiaoFen");
        level.Add<HXiaoLan>("XiaoLan");
        level.Add<HXiaoHuang>("XiaoHuang");
        return level.Start();
    }

    [Fact]
    public void LunchBoxWinsOnceTheOthersHaveLeft()
    {
        using (Level level = Classroom())
        {
            level.Drop(123, "XiaoHuang");
            level.Run(1.1f);
            Assert.True(!level.On("XiaoHuang") && level.manager.isGameStart);
            level.Drop(160, "XiaoLan");
            // XiaoLan is gone after 216 frames while the game still runs; only then is 145
            // dropped.
            level.Run(3.6f);
            Assert.True(!level.On("XiaoLan") && level.On("XiaoFen") && level.manager.isGameStart);
            level.Drop(145, "XiaoFen");
            Assert.True(level.Won && level.On("XiaoZiXiu"));
            Assert.Contains("教室只有男女主，女主给男主送爱心便当", level.Output);
        }
        using (Level level = Classroom())
        {
            level.Drop(145, "XiaoFen");
            // Dropping 145 with the others still present loses at once, with no frame run.
            Assert.True(level.Lost && level.On("XiaoHuangPu"));
        }
    }

    private static Level Prince()
    {
        Level level = new Level(8, "XiaoFen XiaoZi XiaoLanBai XiaoLan XiaoLanWalkEnd",
            "XiaoZiWangDown XiaoFenWang XiaoZiHuiDownXIng XiaoLanQin XiaoZiHuiWangXIng XiaoFenHui XiaoFenPig XiaoLanWalk");
        level.Add<HXiaoFen>("XiaoFen");
        level.Add<HXiaoZi>("XiaoZi");
        // A second HXiaoZi on the inactive XiaoZiWangDown, which wakes when the drop of 116
        // switches that object on.
        level.Add<HXiaoZi>("XiaoZiWangDown");
        return level.Start();
    }

    [Fact]
    public void ApplesAndThePrince()
    {
        using (Level level = Prince())
        {
            level.Drop(116, "XiaoZi");
            Assert.True(level.On("XiaoZiWangDown") && !level.On("XiaoZi"));
            level.Drop(119, "XiaoZiWangDown");
            Assert.True(level.Won && level.On("XiaoFenWang"));
            Assert.Contains("男女主换装，女主亲昏睡男主", level.Output);
        }
        using (Level level = Prince())
        {
            level.Drop(116, "XiaoZi");
            // ActionS8 is called directly on that second HXiaoZi instead of dropping 119.
            level.Obj("XiaoZiWangDown").GetComponent<HXiaoZi>().ActionS8();
            Assert.True(level.Lost && level.On("XiaoLanQin"));
        }
        using (Level level = Prince())
        {
            level.Drop(125, "XiaoFen");
            level.Run(1.1f);
            Assert.True(level.Lost && level.On("XiaoFenPig"));
            Assert.Contains("女主变猪鼻子", level.Output);
        }
    }

    private static Level CatForXiaoHuang()
    {
        Level level = new Level(18, "XiaoFen XiaoZi XiaoHuang XIaoLan", "XiaoFenXiu XiaoFenTake XiaoHuangSmile XIaoLanSmile XIaoZiSmlie");
        level.Add<HXiaoFen>("XiaoFen");
        level.Add<HXiaoZi>("XiaoZi");
        return level.Start();
    }

    [Fact]
    public void CatGoesToXiaoZiWhileXiaoHuangIsThere()
    {
        using (Level level = CatForXiaoHuang())
        {
            level.Drop(113, "XiaoZi");
            Assert.True(level.Won && level.On("XiaoFenXiu") && !level.Holds(113));
        }
        using (Level level = CatForXiaoHuang())
        {
            level.Drop(113, "XiaoFen");
            Assert.True(level.Lost && level.On("XiaoHuangSmile"));
        }
    }

    private static Level Tree()
    {
        Level level = new Level(11, "BlueApple Apple AppleEnd YaGu YaGuEnd XiaoFen", "YaGuPen Fire XiaoFenCry JiMu");
        // AppleEnd sits at y = −200, the height the apple must reach after three Actions.
        level.Obj("AppleEnd").transform.position = new Vector3(0, -200, 0);
        level.Add<HApple>("BlueApple");
        level.AddProp("BlueApple", 126);
        level.Add<HApple>("Apple");
        level.AddProp("Apple", 125);
        level.Add<HYagu>("YaGu");
        return level.Start();
    }

    [Fact]
    public void AppleTreeAndDragon()
    {
        using (Level level = Tree())
        {
            HApple apple = level.Obj("Apple").GetComponent<HApple>();
            apple.Action();
            level.Run(0.6f);
            apple.Action();
            level.Run(0.6f);
            apple.Action();
            level.Run(1.1f);
            // The y test is a plain float ==, with no tolerance, so the apple must end exactly at
            // −200.
            Assert.True(!level.Holds(125) && level.Obj("Apple").transform.position.y == -200);
            // The fourth Action puts 125 in the pack with no frame run.
            apple.Action();
            Assert.True(level.Holds(125) && !level.On("Apple"));

            level.Drop(131, "YaGu");
            level.Run(2.6f);
            Assert.True(!level.On("YaGu") && level.On("JiMu") && level.manager.isGameStart);
            level.Obj("BlueApple").GetComponent<HApple>().ActionS12();
            Assert.True(level.Holds(126) && !level.On("BlueApple"));
        }
        using (Level level = Tree())
        {
            // Taking the blue apple before YaGu has gone loses within 96 frames, and 126 never
            // reaches the pack.
            level.Obj("BlueApple").GetComponent<HApple>().ActionS12();
            level.Run(1.6f);
            Assert.True(level.Lost && !level.On("BlueApple") && level.On("XiaoFenCry") && !level.Holds(126));
            Assert.Contains("直接拿树上的果实被火烧", level.Output);
        }
    }

    [Fact]
    public void SuitcaseLosesOnce()
    {
        using Level level = new Level(9, "XiaoFen Box", "XiaoFenBao XiaoFenCry");
        HBox box = level.Add<HBox>("Box");
        // Start comes after the box script is added, so the script wakes with the level.
        level.Start();
        box.Action();
        box.Action();
        Assert.True(level.On("XiaoFenBao"));
        level.Run(1.1f);
        Assert.True(level.Lost && level.On("XiaoFenCry") && !level.On("XiaoFenBao"));
        // A third Action after the loss does not switch XiaoFenBao back on.
        box.Action();
        Assert.False(level.On("XiaoFenBao"));
    }

    private static Level Sea()
    {
        Level level = new Level(16, "SpongeBob Crab ShuiCao1 XiaoYuMen XiaoYuGirl XiaoFen XiaoZi Snail SpongeBob6End P1 P2 " +
            "XiaoYuMenSmileEnd XiaoYuGirlSmileEnd XiaoFenEnd XiaoZiEnd Pao1 Pao2 LittlePao1 LittlePao2",
            "SpongeBob5 SpongeBob6 Shell2 XiaoYuMenSmile XiaoYuGirlSmile BigPao XiaoYuMenCry");
        // P2 lies at (50, 50, 0) and P1 at the origin; both go to SpongeBob as transArray.
        level.Obj("P2").transform.position = new Vector3(50, 50, 0);
        level.Add<SpongeBob>("SpongeBob").transArray = new[] { level.Obj("P1").transform, level.Obj("P2").transform };
        level.Add<ShuiCao>("ShuiCao1");
        level.Add<XiaoYu>("XiaoYuMen");
        level.Add<HCrab>("Crab");
        return level.Start();
    }

    [Fact]
    public void MermaidsWinWithSpongeBobAndTheWeedInEitherOrder()
    {
        using (Level level = Sea())
        {
            level.Drop(165, "SpongeBob");
            level.Run(2.6f);
            // Vector3 == is the tolerant compare (squared distance under 1e-10), so SpongeBob5
            // need only be within 1e-5 of P2 after 156 frames.
            Assert.True(level.On("SpongeBob5") && level.Obj("SpongeBob5").transform.position == new Vector3(50, 50, 0));
            level.Run(3.6f);
            Assert.True(!level.On("Crab") && level.manager.isGameStart && !level.Won);
            level.Drop(168, "ShuiCao1");
            level.Run(2.6f);
            Assert.True(level.Won && level.On("BigPao"));
            Assert.Contains("两人鱼游中间/男女主在气泡中亲", level.Output);
        }
        using (Level level = Sea())
        {
            level.Drop(168, "ShuiCao1");
            level.Run(1.1f);
            Assert.True(level.manager.isGameStart && !level.Won);
            level.Drop(165, "SpongeBob");
            // 168 went first and 66 frames have run, so this single 462-frame run must carry
            // SpongeBob's part through to the win.
            level.Run(7.7f);
            Assert.True(level.Won && level.On("BigPao"));
        }
        using (Level level = Sea())
        {
            level.Drop(169, "XiaoYuMen");
            // Dropping 169 on XiaoYuMen loses at once, with no frame run.
            Assert.True(level.Lost && level.On("XiaoYuMenCry") && !level.On("XiaoYuMen"));
        }
        using (Level level = Sea())
        {
            level.Obj("Crab").GetComponent<HCrab>().Action();
            Assert.True(level.Lost && level.On("XiaoYuMenCry"));
        }
    }

    private static Level DressUp()
    {
        Level level = new Level(17, "XiaoFen XiaoZi XiaoHuang XiaoLan XiaoFenDiEnd XiaoZiDiEnd XiaoHuangDiEnd XiaoLanDiEnd",
            "XiaoFenDi XiaoZiDi XiaoHuangDi XiaoLanDi XiaoFenTurn XiaoZiTurn XiaoHuangTurn XiaoLanTurn XiaoFenAngry");
        level.Add<H_XiaoFen>("XiaoFen");
        level.Add<H_XiaoZi>("XiaoZi");
        level.Add<H_XiaoHuang>("XiaoHuang");
        level.Add<H_XiaoLan>("XiaoLan");
        return level.Start();
    }

    [Fact]
    public void DressUpWinsWhenAllFourAreDressed()
    {
        using (Level level = DressUp())
        {
            level.Drop(172, "XiaoFen");
            level.Drop(173, "XiaoZi");
            level.Run(1.1f);
            // After two of the four drops and 66 frames the game is still running.
            Assert.True(level.On("XiaoFenTurn") && level.On("XiaoZiTurn") && level.manager.isGameStart);
            level.Drop(170, "XiaoHuang");
            level.Drop(171, "XiaoLan");
            level.Run(1.1f);
            Assert.True(level.Won && level.On("XiaoLanTurn") && level.On("XiaoHuangTurn"));
            Assert.Contains("四个人都换装成功", level.Output);
        }
        using (Level level = DressUp())
        {
            level.Drop(170, "XiaoFen");
            // A wrong item on XiaoFen loses at once, and 170 leaves the pack.
            Assert.True(level.Lost && level.On("XiaoFenAngry") && !level.Holds(170));
        }
    }

    [Fact]
    public void FireworksWinAfterAboutSixSeconds()
    {
        using Level level = new Level(19, "LiHua LiHuaXianEnd bg", "LiHuaXian Pao PeopPle");
        // GameScene's bg is set by hand before Start.
        level.scene.bg = level.Obj("bg");
        level.Add<LiHua>("LiHua");
        level.Start().Drop(175, "LiHua");
        level.Run(0.6f);
        Assert.True(level.On("PeopPle") && level.On("LiHuaXian"));
        level.Run(5.2f);
        Assert.True(!level.Won && !level.On("LiHuaXian"));
        // Assert.Equal goes through Vector3.Equals, which compares the floats exactly, unlike ==,
        // so bg must sit at exactly −1382 after 348 frames (36 + 312).
        Assert.Equal(new Vector3(0, -1382, 0), level.scene.bg.transform.localPosition);
        level.Run(0.4f);
        // Not won at 348 frames but won by 372, so the win comes between 5.8 and 6.2 s after the
        // drop.
        Assert.True(level.Won);
        Assert.Contains("大团圆结局看烟花", level.Output);
    }
}
