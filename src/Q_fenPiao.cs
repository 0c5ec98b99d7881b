/*
 * Swaps the pink character's sprite object for a red or blue one, depending on which trigger id
 * arrives.
 */
using UnityEngine;

public class Q_fenPiao :  BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        // Id 141 gives red and id 142 gives blue; Q_lanPiao uses the same two ids.
        ConstainIdOnce(141, RedP);      //小粉变身红色
        ConstainIdOnce(142, BlueP);     //小粉变身蓝色
    }

    public void RedP()
    {
        CloseObj("xiaofen");
        OpenObj("xiaofenhong");
    }

    public void BlueP()
    {
        CloseObj("xiaofen");
        OpenObj("xiaofenlan");
    }
}
