/*
 * Runs the scripted scene for summoning the creature that ends in success. Trigger id 135 starts
 * CallBaolong, and Unity's Invoke chains the later steps by method name.
 */
using UnityEngine;
using DG.Tweening;

public class Q_baolong : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(135, CallBaolong);    //召唤暴龙兽
    }

    public void CallBaolong()
    {
        // Clears the shared isGameStart flag, which other props check before acting, so nothing
        // else reacts during the cutscene.
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseObj("xiaohuangnone");
        OpenObj("xiaohuanghuan");
        OpenObj("light");
        // The sound is skipped when no SoundManager instance exists.
        if(Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.ShuaMaBaBei);
        }
        // Invoke finds the method by its name string, so renaming SeeBaolong without changing this
        // string stops the sequence. The success screen shows 9 seconds after the trigger (4 s
        // here plus 5 s in SeeBaolong).
        Invoke("SeeBaolong", 4f);
    }

    //看到暴龙兽
    public void SeeBaolong()
    {
        OpenObj("baolongshou");
        CloseObj("light");
        Invoke("CatchBiao", 5f);
    }

    //抓住飙
    public void CatchBiao()
    {
        CloseObj("biaoright");
        CloseObj("biaoleft");
        CloseObj("baolongshou");
        OpenObj("zhuabiao");
        GameCompelete("男二召唤出暴龙兽【成功】");
    }
}
