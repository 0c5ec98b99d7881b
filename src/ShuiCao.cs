/*
 * Responds to trigger id 168 by playing a shell animation. If the crab is already gone, it plays
 * the shared win sequence. SpongeBob removes the crab and checks this prop's CanvasGroup alpha, so
 * whichever of the two finishes second plays the win.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ShuiCao : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(168, DisableShuiCao);
    }

    //禁用水草校准
    private void DisableShuiCao()
    {
        // Input is blocked for the one-second Shell2 scale, and the callback turns it back on
        // only while the crab is still there; the win below keeps it off.
        Singleton<UIGameManager>.Instance.isGameStart = false;
        // DOScale(1, 1) tweens Shell2's scale to 1 over one second. Everything after it waits for
        // OnComplete.
        OpenObj("Shell2");
        GetObj("Shell2").transform.DOScale(1, 1).OnComplete(() =>
        {
            Singleton<UIGameManager>.Instance.isGameStart = GetObj("Crab").activeSelf;
            // SpongeBob checks ShuiCao1's CanvasGroup alpha for exactly 0 to learn that this step
            // has run.
            Singleton<UIGameManager>.Instance.CloseImage(GetComponent<CanvasGroup>());
            CloseObj("Shell2");
            // The crab counts as gone only once SpongeBob's sequence has closed it.
            if (!GetObj("Crab").activeSelf)
            {
                CloseObj("XiaoYuMen");
                CloseObj("XiaoYuGirl");
                OpenObj("XiaoYuMenSmile");
                OpenObj("XiaoYuGirlSmile");
                // All four characters move to their End markers over 1.5 s on a linear ease. Only
                // the XiaoZi tween's completion goes on to swap the bubbles and finish the level.
                GetObj("XiaoYuMenSmile").transform.DOMove(GetObj("XiaoYuMenSmileEnd").transform.position, 1.5f).SetEase(Ease.Linear);
                GetObj("XiaoYuGirlSmile").transform.DOMove(GetObj("XiaoYuGirlSmileEnd").transform.position, 1.5f).SetEase(Ease.Linear);
                GetObj("XiaoFen").transform.DOMove(GetObj("XiaoFenEnd").transform.position, 1.5f).SetEase(Ease.Linear);
                GetObj("XiaoZi").transform.DOMove(GetObj("XiaoZiEnd").transform.position, 1.5f).SetEase(Ease.Linear).OnComplete(() => 
                {
                    CloseObj("Pao2");
                    CloseObj("LittlePao2");
                    CloseObj("LittlePao1");
                    CloseObj("Pao1");
                    OpenObj("BigPao");
                    GameCompelete("两人鱼游中间/男女主在气泡中亲");
                });
            }
        });
    }
}
