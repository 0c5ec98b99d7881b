/*
 * Action, while the game is running, swaps XiaoFen for XiaoFenBao, hops it in place and then ends
 * the game with XiaoFenCry shown.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace HAction
{
    public class HBox : BaseProp
    {
        //女主行李箱摔倒
        public void Action()
        {
            if (!UIGameManager.Instance.isGameStart) return;
            UIGameManager.Instance.isGameStart = false;
            CloseObj("XiaoFen");
            OpenObj("XiaoFenBao");
            // The jump target is its own position, so it makes two hops 0.1 high over one second.
            GetObj("XiaoFenBao").transform.DOJump(GetObj("XiaoFenBao").transform.position,0.1f,2,1).OnComplete(()=>
            {
                CloseObj("XiaoFenBao");
                OpenObj("XiaoFenCry");
                UIGameManager.Instance.GameOver();
            });
        }
    }
}
