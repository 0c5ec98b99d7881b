/*
 * Id 122 turns xiaofen into xiaofenda. What id 121 does depends on blackSky at PlayAction time.
 * With blackSky, xiaofen becomes xiaofenbian and then xiaohong a second later, with input locked
 * in between. Without it, xiaofen becomes xiaofenmoda. Q_Baobiao and Q_changeSky branch on these
 * states.
 */
using UnityEngine;

public class Q_xiaofenbian : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(122, Wood);
        if(GetObj("blackSky").activeSelf)
        {
            ConstainIdOnce(121, MagicBian);
        }
        else
        {
            ConstainIdOnce(121, MagicFenDa);
        }
    }

    public void Wood()
    {
        
        CloseObj("xiaofen");
        OpenObj("xiaofenda");
    }

    public void MagicFenDa()
    {
        CloseObj("xiaofen");
        OpenObj("xiaofenmoda");
    }

    public void MagicBian()
    {
        UIGameManager.Instance.isGameStart = false;
        if (SoundManager.Instance != null) { SoundManager.Instance.PlayEffect(SoundType.ShuiBingYue); }
        CloseObj("xiaofen");
        OpenObj("xiaofenbian");
        Invoke("XiaoHong", 1);
    }

    public void XiaoHong()
    {
        CloseObj("xiaofenbian");
        OpenObj("xiaohong");
        // Restores the input flag that MagicBian cleared one second earlier.
        UIGameManager.Instance.isGameStart = true;
    }
}
