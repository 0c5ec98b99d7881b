/*
 * Tests covering the pack, drop handlers, the input lock, the ending panels and the door level,
 * with and without the tutorial. Each test builds a Level from two space-separated lists of object
 * names, and the second list holds names the assertions expect to appear later. It adds handler
 * components to named objects, then calls Start. It then drives the scene through pack calls, Drop
 * and Run, and checks results through On, Holds, Won, Lost and the Output log. DoorLevel leaves
 * Start to its callers so that the tutorial test can attach its components first.
 */
using System.Collections.Generic;
using HAction;
using UnityEngine;
using Xunit;

public class PackAndEndingTests
{
    [Fact]
    public void PackTakesPickablePropsAndADropUsesTheItemUp()
    {
        using Level level = new Level(0, "XiaoFen Watch Cat", "XiaoFenWatch");
        // The HXiaoFen handler on XiaoFen is what reacts when item 107 is dropped there.
        level.Add<HXiaoFen>("XiaoFen");
        Prop watch = level.AddProp("Watch", 107);
        // Cat is added as NOTPICK, so PutIn must refuse it: the callback stays unrun and 113 never
        // reaches the pack.
        Prop cat = level.AddProp("Cat", 113, PropType.NOTPICK);
        level.Start();
        bool packed = false;
        level.pack.PutIn(cat, () => packed = true);
        Assert.False(packed || level.Holds(113));
        level.pack.PutIn(watch, () => packed = true);
        // The callback runs only on a successful put, and the first pickable item lands in
        // grids[0].
        Assert.True(packed && level.pack.grids[0].GetItem().id == 107);

        // Dropping 107 on XiaoFen swaps XiaoFen for XiaoFenWatch and uses the item up, so 107 is
        // no longer held.
        level.Drop(107, "XiaoFen");
        Assert.True(level.On("XiaoFenWatch") && !level.On("XiaoFen"));
        Assert.False(level.Holds(107));

        // 107 repeats: a second watch acts again.
        level.Obj("XiaoFen").SetActive(true);
        // Flipping both objects back by hand restores the before-state, so the second Drop shows
        // the handler fires again rather than having done its work once.
        level.Obj("XiaoFenWatch").SetActive(false);
        level.Drop(107, "XiaoFen");
        Assert.True(level.On("XiaoFenWatch") && !level.Holds(107));
    }

    [Fact]
    public void OnceRunsOnlyTheFirstTimeAndLeavesTheItemInThePack()
    {
        using Level level = new Level(0, "xiaofen", "xiaofenhong");
        // Q_fenPiao on xiaofen is the handler that item 141 triggers in these tests.
        level.Add<Q_fenPiao>("xiaofen");
        level.Start();
        level.Drop(141, "xiaofen");
        // Unlike the watch, 141 is still held after acting.
        Assert.True(level.On("xiaofenhong") && level.Holds(141));
        // Hiding xiaofenhong by hand means a second run would show it again, so its staying hidden
        // proves the handler ran only the first time.
        level.Obj("xiaofenhong").SetActive(false);
        level.Drop(141, "xiaofen");
        Assert.False(level.On("xiaofenhong"));
    }

    [Fact]
    public void NothingActsWhileInputIsStopped()
    {
        using Level level = new Level(0, "xiaofen QinPu", "xiaofenhong XiaoHeiXIan");
        level.Add<Q_fenPiao>("xiaofen");
        QinPu qinPu = level.Add<QinPu>("QinPu");
        level.Start();
        // Clearing isGameStart is the lock: both the drop handler and QinPu.Action must then
        // change nothing and record no loss.
        level.manager.isGameStart = false;
        level.Drop(141, "xiaofen");
        qinPu.Action();
        // XiaoHeiXIan and Lost are the outcomes QinPu.Action is expected to change when input is
        // allowed.
        Assert.False(level.On("xiaofenhong") || level.On("XiaoHeiXIan") || level.Lost);
    }

    [Fact]
    public void EndingShowsItsPanelWithAPromotedGameWhoseButtonOpensIt()
    {
        using Level level = new Level(0).Start();
        level.manager.GameOver("lost");
        Failed failed = level.manager.failedPanel.GetComponent<Failed>();
        // The panel's image sprite is the only link to which promoted game is shown, so the game
        // is found by matching sprites in the games list.
        GameUrl shown = level.games.games.Find(game => game.sprite == failed.image.sprite);
        // The button must open the URL of that same game, which the Output log records as
        // "Application.OpenURL " followed by the URL.
        failed.OnBtn();
        Assert.Contains("GameOver lost", level.Output);
        Assert.Contains("Application.OpenURL " + shown.url, level.Output);

        level.manager.GameCompelete("won");
        Success success = level.manager.successPanel.GetComponent<Success>();
        shown = level.games.games.Find(game => game.sprite == success.image.sprite);
        success.OnBtn();
        Assert.Contains("GameCompelete won", level.Output);
        Assert.Contains("Application.OpenURL " + shown.url, level.Output);
        // Reaching an ending leaves isGameStart false.
        Assert.False(level.manager.isGameStart);

        // Each showing picks again, and every game can come up.
        HashSet<Sprite> seen = new HashSet<Sprite>();
        // Each SetActive off and on re-shows the panel and picks a game again; the assertion
        // expects exactly two distinct sprites over forty showings, so both listed games have to
        // come up.
        for (int i = 0; i < 40; i++)
        {
            success.gameObject.SetActive(false);
            success.gameObject.SetActive(true);
            seen.Add(success.image.sprite);
        }
        Assert.Equal(2, seen.Count);
    }

    private static Level DoorLevel()
    {
        // Level 1 is shared by both door tests, and Start is not called here so the tutorial test
        // can add its parts first.
        Level level = new Level(1, "XiaoFen XiaoZi Window Card XiaoZiTurnEnd", "WindowsOpen XiaoFenShua XiaoFenXiu DoorOpen XiaoZiTurn");
        level.Add<HXiaoFen>("XiaoFen");
        // XiaoZiTurnEnd at x 300 is the point the walk ends on; the no-tutorial test checks that
        // XiaoZiTurn finishes there.
        level.Obj("XiaoZiTurnEnd").transform.position = new Vector3(300, 0, 0);
        return level;
    }

    [Fact]
    public void TutorialOpensTheDoor()
    {
        using Level level = DoorLevel();
        Windows window = level.Add<Windows>("Window");
        Windows card = level.Add<Windows>("Card");
        level.AddProp("Card", 101);
        Tutorial tutorial = level.Add<Tutorial>("Tutorial");
        tutorial.steps = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            tutorial.steps[i] = level.Obj("Step" + i);
        }
        tutorial.hand = level.Obj("Hand");
        tutorial.end1 = level.Obj("HandEnd").transform;
        level.Start();
        // After Start only the first step is shown.
        Assert.True(level.On("Step0") && !level.On("Step1"));

        // The window and the card each advance the tutorial by one step: Action opens the window,
        // and Action2 takes card 101 into the pack and closes it again.
        window.Action();
        Assert.True(level.On("WindowsOpen") && !level.On("Window") && level.On("Step1"));
        card.Action2();
        Assert.True(level.Holds(101) && !level.On("WindowsOpen") && level.On("Step2"));
        // The hand appears only after one second has run.
        level.Run(1);
        Assert.True(level.On("Hand"));
        tutorial.Next();
        Assert.True(level.On("Step3"));

        // Dropping the card hides both the current step and the hand; the door opens within the
        // next two seconds.
        level.Drop(101, "XiaoFen");
        Assert.False(level.On("Step3") || level.On("Hand"));
        level.Run(2);
        Assert.True(level.On("DoorOpen") && level.On("XiaoFenXiu") && !level.On("XiaoZi") && !level.On("XiaoZiTurn"));
        // The tutorial records its completion in PlayerPrefs under TAWTutorial as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("TAWTutorial"));
        Assert.True(level.On("Step4") && !level.Won);
        // The win waits for the last step: Action followed by HidePanel ends the level and hides
        // the Tutorial object.
        tutorial.Action();
        tutorial.HidePanel();
        Assert.True(level.Won && !level.On("Tutorial"));
        Assert.Contains("GameCompelete 女主开门", level.Output);
    }

    [Fact]
    public void WithoutATutorialTheCardWinsAfterTheWalk()
    {
        using Level level = DoorLevel().Start();
        level.Drop(101, "XiaoFen");
        // The win falls between 1.2 and 1.7 seconds after the drop, with XiaoZiTurn shown before
        // it.
        level.Run(1.2f);
        Assert.True(level.On("XiaoZiTurn") && !level.Won);
        level.Run(0.5f);
        Assert.True(level.Won && level.On("DoorOpen"));
        Assert.Equal(new Vector3(300, 0, 0), level.Obj("XiaoZiTurn").transform.position);
    }
}
