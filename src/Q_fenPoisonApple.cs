/*
 * Routes id 116 to one of two endings, depending on whether xiaplanBai is active when PlayAction
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Q_fenPoisonApple : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        // Which handler id 116 gets is decided here, when PlayAction runs. Without xiaplanBai,
        // XiaofenDown completes the game; with it, chooseBai ends in GameOver. Both lock input and
        // show xiaofenHuitang.
        if(!GetObj("xiaplanBai").activeSelf)
        {
            ConstainIdOnce(116, XiaofenDown);
        }
        else
        {
            ConstainIdOnce(116, chooseBai);
        }
    }
    public void XiaofenDown()
    {
        CloseObj("xiaohei");
        OpenObj("xiaoheiDun");

        CloseObj("xiaofenHui");
        OpenObj("xiaofenHuitang");

        UIGameManager.Instance.isGameStart = false;
        GameCompelete("女主变灰姑娘女二变王后，男主亲女主");
    }
    public void chooseBai()
    {
        CloseObj("xiaofenHui");
        OpenObj("xiaofenHuitang");

        CloseObj("xiaohei");
        OpenObj("xiaoheiLeft");
        UIGameManager.Instance.isGameStart = false;
        GameOver("女主变为灰姑娘，男主还是选择女二");
    }
}
