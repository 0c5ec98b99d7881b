/*
 * Id 120 opens blackSky. If xiaofenmoda is active at that moment, it also becomes xiaofenbian with
 * a sound and turns into xiaohong one second later.
 */
using UnityEngine;

public class Q_changeSky : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(120, BlackSky);
    }

    public void BlackSky()
    {
        if (GetObj("xiaofenmoda").activeSelf)
        {
            CloseObj("xiaofenmoda");
            OpenObj("xiaofenbian");
            // Unlike Q_xiaofenbian.MagicBian, this path leaves isGameStart untouched.
            Invoke("XiaoHong", 1);
            if (SoundManager.Instance != null) { SoundManager.Instance.PlayEffect(SoundType.ShuiBingYue); }
        }
        OpenObj("blackSky");
    }

    public void XiaoHong()
    {
        CloseObj("xiaofenbian");
        OpenObj("xiaohong");
    }
}
