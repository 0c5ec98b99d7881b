/*
 * A character prop in the four-character swap: item 173 replaces its image with XiaoZiDi, while
 * any other item with a non-negative id shows XiaoZiAngry and ends the game. Once XiaoFenDi is
 * also showing, both slide to their end markers over one second and become their turned objects.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class H_XiaoZi : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 173)
        {
            TakeAway();
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoZiDi");
            Move();
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id >=0)
        {
            TakeAway();
            UIGameManager.Instance.isGameStart = false;
            OpenObj("XiaoZiAngry");
            GameOver();
        }
    }

    private void Move()
    {
        // This needs XiaoFenDi to be active already. Otherwise XiaoZiDi waits in place for the
        // other character's action.
        if (GetObj("XiaoFenDi").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;
            GetObj("XiaoZiDi").transform.DOMove(GetObj("XiaoZiDiEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("XiaoZiDi");
                OpenObj("XiaoZiTurn");

            });

            GetObj("XiaoFenDi").transform.DOMove(GetObj("XiaoFenDiEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("XiaoFenDi");
                OpenObj("XiaoFenTurn");
                // The level completes only if XiaoLanTurn is already showing. Otherwise
                // isGameStart returns to true.
                if (GetObj("XiaoLanTurn").activeSelf)
                {
                    GameCompelete("四个人都换装成功");
                    return;
                }
                UIGameManager.Instance.isGameStart = true;
            });
        }
    }
}
