/*
 * PlayAction registers six handlers on numeric ids, two with ConstainIdRepeat, and each handler
 * checks which child objects are active to pick an outcome. ShowBike and TakeSan coordinate
 * through BikeFront: ShowBike opens it when XiaoFenTakeSan is inactive, and TakeSan then takes its
 * bike branch. ShowApple opens XiaoZiWangDown, which gates both ActionS8 and ShowHui. Outcomes end
 * through GameOver or GameCompelete, called on UIGameManager.Instance or inherited.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace HAction
{
    public class HXiaoZi : BaseProp
    {
        //上 推自行车,伞，挡，自行车（游戏结束） 
        //前 扶女一+摸女一脸+女也害羞，自行车 挡 女冲上 + 走出去，  
        //前 挡 女一伞饰演后
        //前 自行车 扶女一 自行车 推走（游戏结束）
        //前 男 拿完 苹果，女 亲男
        //后 女捡不动 男draap her （男女主换装）
        //右上 女拿包（男女主骑自行车打伞 猫叫）胜利
        public override void PlayAction()
        {
            base.PlayAction();
            ConstainIdOnce(103, ShowBike);
            ConstainIdOnce(102, TakeSan);
            ConstainIdOnce(116, ShowApple);
            ConstainIdRepeat(119, ShowHui);
            ConstainIdRepeat(113, ShowCat);
            ConstainIdOnce(161, ShowQingShu);
        }
        
        //女一替男一挡雨，游戏结束
        private void TakeSan()
        {
            // The flag is cleared for good here, since neither branch sets it back and both finish
            // in GameOver.
            UIGameManager.Instance.isGameStart = false;
            GetComponent<Image>().enabled = false;
            // BikeFront is active when ShowBike ran earlier without XiaoFenTakeSan. Otherwise
            // XiaoZiTakeSan moves alone for 3 s and the game ends.
            if (!GetObj("BikeFront").activeSelf)
            {
                OpenObj("XiaoZiTakeSan");
                GetObj("XiaoZiTakeSan").transform.DOMoveX(GetObj("XiaoZiTakeSanEnd").transform.position.x, 3).OnComplete(() =>
                {
                    CloseObj("XiaoFen");
                    OpenObj("XiaoFenCry");
                    CloseObj("XiaoZiTakeSan");
                    UIGameManager.Instance.GameOver();
                });
            }
            else
            {
                CloseObj("BikeFront");
                OpenObj("XiaoZiTakeSanBike");
                // This moves to XiaoZIAndXIaoFengEnd, the same x target that ShowBike uses.
                GetObj("XiaoZiTakeSanBike").transform.DOMoveX(GetObj("XiaoZIAndXIaoFengEnd").transform.position.x, 3)
                    .OnComplete(() =>
                    {
                        CloseObj("XiaoZiTakeSanBike");
                        CloseObj("XiaoFen");
                        OpenObj("XiaoFenCry");
                        UIGameManager.Instance.GameOver("男主自己打伞骑车走");
                    });
            }
        }

        //已装饰男女主自行车推走
        private void ShowBike()
        {
            // The winning path needs XiaoFenTakeSan active when id 103 fires. Otherwise BikeFront
            // is only shown, which later changes TakeSan's outcome.
            if (GetObj("XiaoFenTakeSan").activeSelf)
            {
                UIGameManager.Instance.isGameStart = false;
                GetComponent<Image>().enabled = false;
                CloseObj("XiaoFenTakeSan");
                OpenObj("XiaoZIAndXIaoFeng");
                GetObj("XiaoZIAndXIaoFeng").transform.DOMoveX(GetObj("XiaoZIAndXIaoFengEnd").transform.position.x, 3)
                    .OnComplete(() =>
                    {
                        CloseObj("XiaoZIAndXIaoFeng");
                        UIGameManager.Instance.GameCompelete("男主骑自行车女主坐车打伞");
                    });
            }
            else
            {
                OpenObj("BikeFront");
            }
        }

        private void ShowApple()
        {
            // This deactivates the prop. ActionS8 and ShowHui later look for XiaoZiWangDown, which
            // is opened next.
            gameObject.SetActive(false);
            OpenObj("XiaoZiWangDown");
        }

        //女主送苹果游戏结束
        public void ActionS8()
        {
            // Nothing happens unless XiaoZiWangDown is active. Then XiaoFen takes priority over
            // XiaoFenHui, and if neither is active nothing happens; there is no isGameStart check.
            if (GetObj("XiaoZiWangDown").activeSelf)
            {
                if (GetObj("XiaoFen").activeSelf)
                {
                    CloseObj("XiaoLanBai");
                    OpenObj("XiaoLanQin");
                    GetComponent<Image>().enabled = false;
                    OpenObj("XiaoZiHuiWangXIng");
                    UIGameManager.Instance.GameOver();
                }else if (GetObj("XiaoFenHui").activeSelf)
                {
                    CloseObj("XiaoFenHui");
                    OpenObj("XiaoFenQin");
                    CloseObj("XiaoLanBai");
                    OpenObj("XiaoLanAngry2");
                    UIGameManager.Instance.GameOver();
                }
            }
        }

        //男女主换装
        public void ShowHui()
        {
            // This is repeat-registered but only acts once XiaoZiWangDown is active. TakeAway runs
            // first, and the sound is skipped when no SoundManager instance exists.
            if (GetObj("XiaoZiWangDown").activeSelf)
            {
                TakeAway();
                if(SoundManager.Instance!=null)
                    SoundManager.Instance.PlayEffect(SoundType.HuanZhuang);
                CloseObj("XiaoFen");
                OpenObj("XiaoFenWang");
                GetComponent<Image>().enabled = false;
                OpenObj("XiaoZiHuiDownXIng");
                GameCompelete("男女主换装，女主亲昏睡男主");
            }
        }

        private void ShowCat()
        {
            // This acts only in level 18 with XiaoHuang active; otherwise each repeated call
            // returns without effect.
            if (UIGameManager.Instance.currentLevel == 18)
            {
                if (GetObj("XiaoHuang").activeSelf)
                {
                    TakeAway();
                    GetObj("XiaoZi").GetComponent<Image>().enabled = false;
                    CloseObj("XiaoFen");
                    OpenObj("XiaoFenXiu");
                    GameCompelete();
                }
            }
        }

        //女一给女二写情书
        private void ShowQingShu()
        {
            // The flag is cleared before branching, and both outcomes end the level: XiaoLan
            // active leads to GameOver, otherwise GameCompelete.
            UIGameManager.Instance.isGameStart = false;
            if (GetObj("XiaoLan").activeSelf)
            {
                CloseObj("XiaoFen");
                OpenObj("XiaoFenDi1");
                CloseObj("XiaoLan");
                OpenObj("XiaoLanAngry2");
                GameOver();
            }
            else
            {
                GetObj("XiaoZi").GetComponent<Image>().enabled = false;
                OpenObj("XiaoZiXiu");
                CloseObj("XiaoFen");
                OpenObj("XiaoFenDi3");
                GameCompelete("教室只有男女主，女主给男主送情书");
            }
        }
    }
}
