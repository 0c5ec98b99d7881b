/*
 * Handles two trigger ids on one prop. Id 136 ends the round at once. Id 135 runs a timed summon
 * that also ends in GameOver, with Invoke chaining Gungun to Qiu to GG by method name.
 */
using UnityEngine;

public class Q_gunqiu : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(136, DoubleWood);    //召唤两只木木兽
        ConstainIdOnce(135, Gungun);        //召唤滚滚球兽
    }

    public void Gungun()
    {
        CloseObj("xiaofen");
        OpenObj("xiaofenbao");
        OpenObj("light");
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.ShuaMaBaBei);
        }
        Invoke("Qiu", 4f);
        // Invoke only schedules Qiu, so clearing the input flag after it still takes effect before
        // Qiu runs.
        Singleton<UIGameManager>.Instance.isGameStart = false;
    }

    public void Qiu()
    {
        CloseObj("light");
        OpenObj("gunqiushou");
        // GG runs 9 seconds after Gungun (4 s plus 5 s).
        Invoke("GG", 5f);
    }

    public void DoubleWood()
    {
        CloseObj("xiaofen");
        CloseObj("biaoleft");
        OpenObj("biaoda");
        OpenObj("daxiaofen");
        // Calls GameOver on UIGameManager directly rather than through the prop's own GameOver
        // helper.
        Singleton<UIGameManager>.Instance.GameOver("");
    }

    public void GG()
    {
        CloseObj("gunqiushou");
        CloseObj("biaoleft");
        OpenObj("biaoda");
        OpenObj("gunqiushouDa");
        GameOver("女主召唤出滚球兽");
    }
}
