/*
 * Cat prop that must get two items before it can be picked up. Ids 115 and 114 run short feeding
 * animations that pause the game and set isHaveMao or isHaveChang when they finish. Id 151 makes
 * the cat pickable, and id 153 makes it run off and end the game. Action, while the game runs,
 * either puts the cat in ItemPack or, if an item is missing, makes it flee and flags hXiaoZiRun.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
namespace HAction
{

    public class HCat : BaseProp
    {
        /// <summary>
        /// 是否有铃铛
        /// </summary>
        bool isHaveMao = false;
        /// <summary>
        /// 是否有鱼干
        /// </summary>
        bool isHaveChang = false;
        /// <summary>
        /// 小访跑
        /// </summary>
        public HXiaoZiRun hXiaoZiRun;
        public override void PlayAction()
        {
            base.PlayAction();

            ConstainIdOnce(115,ShowMao);

            ConstainIdOnce(114, ShowChang);
            // Id 151 only plays the meow and sets the attached Prop's type to PICK; neither item
            // flag changes.
            ConstainIdOnce(151, () =>
            {
                if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.CatJiao);
                GetComponent<Prop>().propType = PropType.PICK;
            });
            ConstainIdOnce(114, ShowChang);
            ConstainIdOnce(153, ShowCai);
        }

        public void Action()
        {

            if (!UIGameManager.Instance.isGameStart) return;
            // Both flags must be true. With only one item, for example isHaveMao true and
            // isHaveChang false, the else branch runs and the cat escapes.
            if (isHaveMao && isHaveChang)
            {
                if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.CatJiao);

                ItemPack.Instance.PutIn(GetComponent<Prop>());
                CloseObj("Cat");
            }
            else
            {

                // Stopping the game first makes later Action calls return early while the cat runs
                // to CatRunEnd's x position over one second.
                UIGameManager.Instance.isGameStart = false;
                GetObj("Cat").GetComponent<Image>().enabled = false;
                if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.CatJiao);
                OpenObj("CatRun");
                GetObj("CatRun").transform.DOMoveX(GetObj("CatRunEnd").transform.position.x, 1).OnComplete(() =>
            {
                CloseObj("CatRun");
                hXiaoZiRun.isGameOver = true;
            });

            }

        }
        /// <summary>
        /// 获得铃铛
        /// </summary>
        void ShowMao()
        {
            // The game stays paused until the animation ends, so isHaveMao becomes true only then,
            // and an Action call in the meantime returns at its isGameStart check.
            UIGameManager.Instance.isGameStart = false;
            CloseObj("XiaoFen");
            OpenObj("XiaoFenWei");
            OpenObj("Mao2");
            GetObj("XiaoFenWei").transform.DOScale(1, 1).OnComplete(() =>
            {
                UIGameManager.Instance.isGameStart = true;
                CloseObj("XiaoFenWei");
                CloseObj("Mao2");
                OpenObj("XiaoFen");
                isHaveMao = true;
            });
        }
        /// <summary>
        /// 获得鱼干
        /// </summary>
        void ShowChang()
        {
            UIGameManager.Instance.isGameStart = false;
            CloseObj("XiaoFen");
            OpenObj("XiaoFenWei");
            OpenObj("HuoTui");
            if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.CatJiao);
            GetObj("XiaoFenWei").transform.DOScale(1, 1).OnComplete(() =>
            {
                UIGameManager.Instance.isGameStart = true;
                CloseObj("XiaoFenWei");
                CloseObj("HuoTui");
                OpenObj("XiaoFen");
                isHaveChang = true;
            });
        }
        /// <summary>
        ///  给煎蛋
        /// </summary>
        void ShowCai()
        {
            UIGameManager.Instance.isGameStart = false;
            if (SoundManager.Instance != null) SoundManager.Instance.PlayEffect(SoundType.CatJiao);
            GetObj("Cat").GetComponent<Image>().enabled = false;
            OpenObj("CatRun");
            // Unlike the escape in Action, this moves on both axes to CatRunEnd and then calls the
            // base GameOver instead of setting hXiaoZiRun.
            GetObj("CatRun").transform.DOMove(GetObj("CatRunEnd").transform.position, 1).OnComplete(() =>
            {
                CloseObj("CatRun");
                GameOver();
            });
        }

    }

}
