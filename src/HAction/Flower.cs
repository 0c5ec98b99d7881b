/*
 * Flower prop with two endings chosen by the matched id: id 106 waters it and completes the level,
 * and id 104 pours cola and ends the game.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
namespace HAction
{

    public class Flower : BaseProp
    {
        public override void PlayAction()
        {
            base.PlayAction();

            ConstainIdOver(106, TakeWater);
            ConstainIdOver(104, TakeCola);
        }
        /// <summary>
        /// 使用水道
        /// </summary>
        void TakeWater()
        {
            CloseObj("XiaoFen");
            OpenObj("XiaoFenDaoWater");
            // Scaling to 1 over one second delays the outcome, so every object swap and the level
            // result wait for OnComplete.
            GetObj("XiaoFenDaoWater").transform.DOScale(1, 1).OnComplete(() =>
            {
                GetObj("Flower").GetComponent<Image>().enabled = false;
                CloseObj("XiaoFenDaoWater");
                OpenObj("XiaoFenSmile");
                CloseObj("Chou");
                OpenObj("Smile");
                OpenObj("FlowerGood");
                UIGameManager.Instance.GameCompelete("成功浇花——花样年华");
            });

        }
        /// <summary>
        /// 使用可乐
        /// </summary>
        void TakeCola()
        {
            CloseObj("XiaoFen");
            OpenObj("XiaoFenDaoCola");
            GetObj("XiaoFenDaoCola").transform.DOScale(1, 1).OnComplete(() =>
            {
                // Hides the flower image so FlowerBad shows in its place, then ends the game
                // instead of completing it.
                GetObj("Flower").GetComponent<Image>().enabled = false;
                OpenObj("FlowerBad");
                CloseObj("XiaoFenDaoCola");
                OpenObj("XiaoFenCry2");
                UIGameManager.Instance.GameOver();
            });
        }
    }

  


}
