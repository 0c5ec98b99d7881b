/*
 * Handles id 105. It locks input, shows JieWater for 0.5 s, then puts this object's Prop into
 * ItemPack and re-enables input.
 */
using UnityEngine;
using DG.Tweening;
namespace HAction {
    public class WaterMeachine : BaseProp
    {

        public override void PlayAction()
        {
            base.PlayAction();
            ConstainIdOnce(105, ShowBei);
        }

        private void ShowBei()
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            OpenObj("JieWater");
            GetObj("JieWater").transform.DOScale(1f, 0.5f).OnComplete(() =>
            {
                CloseObj("JieWater");
                Singleton<ItemPack>.Instance.PutIn(GetComponent<Prop>(), null);//放入背包
                // Input returns only after PutIn has run.
                Singleton<UIGameManager>.Instance.isGameStart = true;
            });
        }
    }
}
