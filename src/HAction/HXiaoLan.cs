/*
 * PlayAction registers handlers against numeric ids with BaseProp's ConstainIdOver, ConstainIdOnce
 * and ConstainIdRepeat. Ids 116 and 123 end the game with XiaoLanAngry, while 144, 145, 155, 140
 * and 160 start scripted sequences. Most sequences clear UIGameManager.Instance.isGameStart first
 * and either set it back when the last tween finishes or end the game. Chained DOScale(1, …)
 * tweens mostly serve as timers between swaps of which child objects are shown.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace HAction
{
    public class HXiaoLan : BaseProp
    {
        //左上 想揉眼睛 （游戏结束），女二拍女一肩膀
        //倒开水（游戏结束），女二拍女一肩膀
        //女二拿爱心便当，女一扑（游戏结束）
        //女一女二并排，女二拍女一腿（游戏结束），
        //女二走，女一浇花，踩女二尾巴
        //女二来拿书包，女一把手旁边走（游戏结束）

        public override void PlayAction()
        {
            base.PlayAction();
            // Id 116 calls the manager's GameOver directly, while id 123 below goes through the
            // inherited GameOver. Both show XiaoLanAngry and deactivate this object.
            ConstainIdOver(116, () =>
            {
                OpenObj("XiaoLanAngry");
                UIGameManager.Instance.GameOver();
                gameObject.SetActive(false);
            });
            ConstainIdOver(123, () =>
            {
                OpenObj("XiaoLanAngry");
                GameOver();
                gameObject.SetActive(false);
            });
            ConstainIdOnce(144, ShowLa);
            ConstainIdOnce(145, ShowBian);
            ConstainIdOnce(155, ShowCatWei);
            // This is registered with ConstainIdRepeat, but ShowTang only acts when currentLevel
            // is 20.
            ConstainIdRepeat(140, ShowTang);
            ConstainIdOnce(160, ShowQiaoKeLi);
        }

        //女二拿书包，女一把手旁边走（游戏结束），
        public void ActionS14()
        {
            // The action is ignored while a sequence has cleared isGameStart. It leaves the flag
            // unchanged before calling GameOver.
            if (!UIGameManager.Instance.isGameStart) return;
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoLanAngry");
            GameOver();
        }

        private void ShowLa()
        {
            UIGameManager.Instance.isGameStart = false;
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoLanLa");
            // Scaling to 1 over 0.5 s works as a wait. If XiaoLanLa already has scale 1, nothing
            // visible changes and the callback still runs after the delay.
            GetObj("XiaoLanLa").transform.DOScale(1, 0.5f).OnComplete(() =>
            {
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangPu");
                GetObj("XiaoLanLa").transform.DOScale(1, 0.5f).OnComplete(() =>
                {
                    CloseObj("XiaoLanLa");
                    CloseObj("XiaoHuangPu");
                    UIGameManager.Instance.isGameStart = true;
                });
            });
        }

        private void ShowBian()
        {
            UIGameManager.Instance.isGameStart = false;
            GetComponent<Image>().enabled = false;
            OpenObj("XiaoLanBian");
            GetObj("XiaoLanBian").transform.DOScale(1, 0.5f).OnComplete(() =>
            {
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangPu");
                // Nothing resumes here: the flag stays false and the sequence ends through the
                // inherited GameOver with a message.
                GameOver("女二拿爱心便当，男二扑");
            });
        }

        //女二走，女一浇花(男二)，踩女二尾巴(游戏结束）
        private void ShowCatWei()
        {
            UIGameManager.Instance.isGameStart = false;
            // This hides the Image on the object looked up as XIaoLan, not this component's own
            // Image. The same spelling is used for XIaoLanCat.
            GetObj("XIaoLan").GetComponent<Image>().enabled = false;
            OpenObj("XIaoLanCat");
            GetObj("XIaoLanCat").transform.DOScale(1, 0.5f).OnComplete(() =>
            {
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangPu2");
                GetObj("XIaoLanCat").transform.DOScale(1, 0.5f).OnComplete(() =>
                {
                    UIGameManager.Instance.isGameStart = true;
                    CloseObj("XiaoHuangPu2");
                    CloseObj("XIaoLanCat");
                    // After about one second (two 0.5 s waits), the flag is restored and this prop
                    // deactivates itself.
                    gameObject.SetActive(false);
                });
            });
        }

        //倒开水（游戏结束），女二拍女一肩膀
        private void ShowTang()
        {
            // The level check makes each repeated call a no-op elsewhere. In level 20, TakeAway
            // runs before the flag is cleared and the game ends.
            if (UIGameManager.Instance.currentLevel == 20)
            {
                TakeAway();
                UIGameManager.Instance.isGameStart = false;
                GetObj("XiaoLan").GetComponent<Image>().enabled = false;
                OpenObj("XiaoLanAngry");
                GameOver();
            }
        }

        private void ShowQiaoKeLi()
        {
            UIGameManager.Instance.isGameStart = false;
            GetObj("XiaoLan").GetComponent<Image>().enabled = false;
            OpenObj("XiaoLanTurn");
            CloseObj("XiaoFen");
            OpenObj("XiaoFenQiaoKeLi");
            // DOScale on XiaoFen times the one-second XiaoFenQiaoKeLi display. The chain then runs
            // a 1 s move, a 0.5 s wait and another 1 s move, about 3.5 s in all.
            GetObj("XiaoFen").transform.DOScale(1, 1).OnComplete(() =>
            {
                CloseObj("XiaoFenQiaoKeLi");
                OpenObj("XiaoFen");
                CloseObj("XiaoLanTurn");
                OpenObj("XiaoLanTake");
                // Only the x coordinate moves toward XiaoLanTakeEnd, so the walker keeps its own
                // height.
                GetObj("XiaoLanTake").transform.DOMoveX(GetObj("XiaoLanTakeEnd").transform.position.x, 1)
                    .OnComplete(() =>
                    {
                        CloseObj("XiaoLanTake");
                        CloseObj("XiaoHuang");
                        OpenObj("XiaoHuangQuestion");
                        GetObj("XiaoFen").transform.DOScale(1, 0.5f).OnComplete(() =>
                        {
                            CloseObj("XiaoHuangQuestion");
                            OpenObj("XiaoHuangTurn2");
                            GetObj("XiaoHuangTurn2").transform.DOMoveX(GetObj("XiaoLanTakeEnd").transform.position.x, 1)
                                .OnComplete(() =>
                            {
                                CloseObj("XiaoHuangTurn2");
                                gameObject.SetActive(false);
                                UIGameManager.Instance.isGameStart = true;
                            });
                        });
                    });
            });
        }
    }
}
