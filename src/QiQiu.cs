/*
 * Action locks input and swaps XiaoFen for XiaoFenJump, which hops in place for 1 s. QiQiu then
 * moves to QiQiuEnd over 1 s, after which the crying sprites and XiaoZiHei appear and
 * UIGameManager.GameOver is called.
 */
using DG.Tweening;
using UnityEngine;

public class QiQiu : BaseProp
{
    public void Action()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        UIGameManager.Instance.isGameStart = false;

        CloseObj("XiaoFen");
        OpenObj("XiaoFenJump");
      // DOJump targets the object's own position, so it hops twice at 0.3 height and lands where
      // it started.
      GetObj("XiaoFenJump").transform.DOJump(GetObj("XiaoFenJump").transform.position, 0.3f, 2, 1).OnComplete(
            () =>
            {
                GetObj("QiQiu").transform.DOMove(GetObj("QiQiuEnd").transform.position, 1).OnComplete(
            () =>
            {
                CloseObj("QiQiu");
                CloseObj("XiaoFenJump");
                OpenObj("XiaoFenCry");

                CloseObj("Npc");
                OpenObj("NpcCry");
                OpenObj("XiaoZiHei");
                UIGameManager.Instance.GameOver(null);
            });
            });
    }
}
