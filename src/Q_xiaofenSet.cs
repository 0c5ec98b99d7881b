/*
 * Ids 126 and 127 open the fangaolinghun or bikalinghun overlay, and id 130 paints. The open
 * overlay picks the result, and fangaolinghun is checked first, so it wins if both are open. Only
 * the fangao path completes the game. The bika path and the no-overlay path show huocairen or
 * bikaHua and end in GameOver.
 */
using UnityEngine;

public class Q_xiaofenSet : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(127, BkaSo);
        ConstainIdOnce(126, FanGao);
        ConstainIdOnce(130, brush);
    }

    public void FanGao()
    {
        OpenObj("fangaolinghun");
    }
    public void BkaSo()
    {
        OpenObj("bikalinghun");

    }
    public void brush()
    {
        if (GetObj("fangaolinghun").activeSelf)
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiFen");
            OpenObj("xiangrikui");
            // Calls UIGameManager directly rather than the inherited GameCompelete that the other
            // props use.
            UIGameManager.Instance.GameCompelete("梵高附体女主/女主画向日葵");
        }
        else if (GetObj("bikalinghun").activeSelf)
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiLan");
            OpenObj("bikaHua");
            UIGameManager.Instance.GameOver("毕加索附体女主/女主画抽象画");
        }
        else
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiLan");
            OpenObj("huocairen");
            UIGameManager.Instance.GameOver("");
        }
    }
}
