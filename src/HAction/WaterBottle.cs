using UnityEngine;
using DG.Tweening;
namespace HAction
{
    public class WaterBottle : BaseProp
    {
       

        /// <summary>
        /// Ignored while isGameStart is false, so it can't interrupt a running scene. Otherwise it
        /// always loses after the 1 s, two-hop jump, with input locked through it.
        /// </summary>
        public void Action()
        {
            if (!Singleton<UIGameManager>.Instance.isGameStart)
            {
                return;
            }
            Singleton<UIGameManager>.Instance.isGameStart = false;
            CloseObj("XiaoFen");
            OpenObj("XiaoFenTake");
            GetObj("XiaoFenTake").transform.DOJump(GetObj("XiaoFenTakeEnd").transform.position, 0.1f, 2, 1f).OnComplete(() =>
            {
                CloseObj("XiaoFenTake");
                OpenObj("XiaoFenCry1");
                Singleton<UIGameManager>.Instance.GameOver();
            });
        }
    }
}
