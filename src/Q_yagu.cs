/*
 * Summons the creature after trigger id 135. The object swaps and sound run first; Yagu follows
 * after 4 s and GG 5 s after that, ending in GameOver.
 */
using UnityEngine;

public class Q_yagu : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(135, CallYagu);      //呼叫亚古兽
    }

    public void CallYagu()
    {
        CloseObj("xiaohei");
        OpenObj("xiaoheibao");
        OpenObj("light");
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.ShuaMaBaBei);
        }
        // Yagu and GG are found by their name strings, so renaming those methods breaks the chain.
        Invoke("Yagu", 4f);
    }

    public void Yagu()
    {
        CloseObj("light");
        OpenObj("yagushou");
        Invoke("GG", 5f);
    }

    public void GG()
    {
        CloseObj("yagushou");
        CloseObj("biaoleft");
        OpenObj("biaoda");
        OpenObj("yagushouDa");
        GameOver("男主召唤出亚古兽");
    }
}
