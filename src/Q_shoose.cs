/*
 * Id 117 plays the HuanZhuang sound and turns xiaofen into xiaofenHui, the state that Q_xiaohei
 * checks.
 */
using UnityEngine;

public class Q_shoose : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(117, XiaofenHui);
    }
    public void XiaofenHui()
    {
        if (SoundManager.Instance != null) { SoundManager.Instance.PlayEffect(SoundType.HuanZhuang); }
        CloseObj("xiaofen");
        OpenObj("xiaofenHui");
    }
}
