/*
 * Same colour swap as Q_fenPiao, applied to the blue character: id 142 gives blue and id 141 gives
 * red.
 */
using UnityEngine;

public class Q_lanPiao : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(142, BlueP);        //小蓝变身蓝色
        ConstainIdOnce(141, RedP);    //小蓝变身红色
    }

    public void BlueP()
    {
        CloseObj("xiaolan");
        OpenObj("xiaolanlan");
    }

    public void RedP()
    {
        CloseObj("xiaolan");
        OpenObj("xiaolanhong");
    }
}
