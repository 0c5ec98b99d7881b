/*
 * HitBaobiao plays one of four outcomes, chosen by which character variant is active: xiaohong
 * first, then xiaofenda, then xiaofenmoda, then plain xiaofen. Only the xiaohong branch completes
 * the game, after a one-second Attack move. The other branches switch to the beaten sprites and
 * end in GameOver.
 */
using DG.Tweening;

public class Q_Baobiao : BaseProp
{
    public void HitBaobiao()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // Clearing the flag first stops a second tap from running another branch while the Attack
        // tween plays.
        UIGameManager.Instance.isGameStart = false;
        if (GetObj("xiaohong").activeSelf)
        {
            OpenObj("Attack");
            GetObj("Attack").transform.DOMove(GetObj("AttackEnd").transform.position, 1).OnComplete(
            () =>
            {
                CloseObj("Attack");
                CloseObj("biao");
                CloseObj("xiaohei");
                OpenObj("xiaoheixiao");
                OpenObj("dabiao");
                GameCompelete("女主变身打保镖");
            });
        }
        else if (GetObj("xiaofenda").activeSelf)
        {
            CloseObj("xiaofenda");
            CloseObj("biao");
            OpenObj("daxiaofen");
            OpenObj("biaoda");
            GameOver("女主不换装棍子打保镖");
        }
        else if (GetObj("xiaofenmoda").activeSelf)
        {
            CloseObj("xiaofenmoda");
            CloseObj("biao");
            OpenObj("daxiaofen");
            OpenObj("biaoda");
            GameOver("");
        }
        else
        {
            CloseObj("xiaofen");
            CloseObj("biao");
            OpenObj("daxiaofen");
            OpenObj("biaoda");
            GameOver("");
        }
    }
}
