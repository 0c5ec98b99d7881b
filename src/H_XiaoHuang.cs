/*
 * A character prop in the four-character swap: item 170 replaces its image with XiaoHuangDi, while
 * any other item with a non-negative id shows XIaoHuangAngry and ends the game. If XiaoLanDi is
 * already showing, both slide to their end markers over one second and become their turned
 * objects.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class H_XiaoHuang : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 170)
        {
            TakeAway();
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoHuangDi");
            Move();
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id >= 0)
        {
            TakeAway();
           UIGameManager.Instance.isGameStart = false;
            OpenObj("XIaoHuangAngry");
            GameOver();
        }
    }

    private void Move()
    {
        // If XiaoLanDi is not active yet, nothing moves here, and the pair waits until the other
        // character is served.
        if (GetObj("XiaoLanDi").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;
            GetObj("XiaoHuangDi").transform.DOMove(GetObj("XiaoHuangDiEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("XiaoHuangDi");
                OpenObj("XiaoHuangTurn");

            });

            GetObj("XiaoLanDi").transform.DOMove(GetObj("XiaoLanDiEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("XiaoLanDi");
                OpenObj("XiaoLanTurn");
                // The level completes only when XiaoFenTurn is already showing. Otherwise this
                // sets isGameStart back to true so play continues.
                if (GetObj("XiaoFenTurn").activeSelf)
                {
                    GameCompelete("四个人都换装成功");
                    return;
                }
                UIGameManager.Instance.isGameStart = true;
            });

        }
    }

}
