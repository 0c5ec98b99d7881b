/*
 * Id 149, also used by Q_xiaofenCong, turns xiaofen into xiaofenhei, opens xiaoheinv and ends in
 * GameOver.
 */
using UnityEngine;

public class Q_xiaoheinv : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(149, xiaoheiLv);
    }

    public void xiaoheiLv()
    {
        CloseObj("xiaofen");
        OpenObj("xiaofenhei");
        OpenObj("xiaoheinv");
        GameOver("男主绿头");
    }
}
