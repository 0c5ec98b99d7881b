/*
 * PlayAction registers ShowBall for id 123 through ConstainIdOnce. ShowBall clears the game flag,
 * hides this prop's image and runs XiaoHuangRun to its end marker before resuming.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace HAction
{
    public class HXiaoHuang : BaseProp
    {
        //商家送小黄
        public override void PlayAction()
        {
            base.PlayAction();
            ConstainIdOnce(123, ShowBall);
        }

        private void ShowBall()
        {
            // The flag stays cleared for the one-second run, so flag-gated actions wait until it
            // ends.
            UIGameManager.Instance.isGameStart = false;
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoHuangRun");
            GetObj("XiaoHuangRun").transform.DOMove(GetObj("XiaoHuangRunEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("XiaoHuangRun");
                UIGameManager.Instance.isGameStart = true;
                gameObject.SetActive(false);
            });
        }
    }
}
