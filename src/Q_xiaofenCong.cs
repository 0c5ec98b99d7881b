/*
 * Id 149 swaps xiaofen for chuyin, which Q_xiaohuangCong later closes.
 */
using UnityEngine;

public class Q_xiaofenCong : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(149, Green);
    }

    public void Green()
    {
        CloseObj("xiaofen");
        OpenObj("chuyin");
    }
}
