/*
 * A character prop in a four-character swap: item 172 replaces its image with XiaoFenDi, while any
 * other item with a non-negative id shows XiaoFenAngry and ends the game. Once XiaoZiDi is also
 * showing, both slide to their end markers and are replaced by their turned objects. If
 * XiaoLanTurn is already up when this pair finishes, the level completes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class H_XiaoFen : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();

        if (UIGameManager.Instance.currentItemGrid.GetItem().id == 172)
        {
            TakeAway();
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoFenDi");
            Move();
        }
        else if (UIGameManager.Instance.currentItemGrid.GetItem().id >= 0)
        {
            TakeAway();
            UIGameManager.Instance.isGameStart = false;
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoFenAngry");
            GameOver();
        }
    }

    private void Move()
    {
        // If XiaoZiDi is not active yet, XiaoFenDi stays put, and H_XiaoZi's Move later slides
        // both when item 173 is used.
        if (GetObj("XiaoZiDi").activeSelf)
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
                // Completion also needs the other pair's turned object. Otherwise play resumes and
                // the game waits for that pair.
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
