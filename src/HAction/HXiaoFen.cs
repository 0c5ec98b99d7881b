/*
 * Drives the reactions of one scene character prop. PlayAction maps numeric ids to handlers
 * through the BaseProp helpers. Each handler swaps scene objects by name with OpenObj, CloseObj
 * and GetObj, then ends the round with GameCompelete or GameOver, often inside a DOTween
 * OnComplete so the result waits for the animation. Handlers cooperate only through which named
 * objects are active: the id 107 handler swaps XiaoFen for XiaoFenWatch, which ShowViolin checks,
 * and ids 124 and 132 open Blue and Red, which ShowPhone reads. Several handlers also branch on
 * UIGameManager.currentLevel and clear isGameStart before animating.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
namespace HAction
{
    /// <summary>
    /// Keeps no fields of its own, so all state that passes between handlers lives in the active
    /// flags of named scene objects.
    /// </summary>
    public class HXiaoFen : BaseProp
    {
        

        /// <summary>
        /// base.PlayAction runs before any registration. A later id's result often depends on
        /// objects opened or closed by earlier ids, so the order in which the player triggers them
        /// matters.
        /// </summary>
        public override void PlayAction()
        {
            base.PlayAction();
            ConstainIdOver(101, TakeCard);
            ConstainIdOnce (102, ShowSan);
            ConstainIdOnce(103,ShowBike);///男主骑自行车女主打伞
            ConstainIdOnce(108, ShowViolin);//拉小提琴
            // Acts only while XiaoFen is active. It replaces XiaoFen with XiaoFenWatch, which is
            // the state ShowViolin (id 108) needs for its winning branch.
            ConstainIdRepeat(107, () => //切换手表
            {
                if (GetObj("XiaoFen").activeSelf)
                {
                    TakeAway();
                    OpenObj("XiaoFenWatch");
                    CloseObj("XiaoFen");
                }
            });
            ConstainIdRepeat(109,ShowFlute);
            ConstainIdRepeat(113, ShowCat);
            ConstainIdOver(116, () =>
            {
                OpenObj("XiaoFenAngry");
                Singleton<UIGameManager>.Instance.GameOver();
                // Deactivating this GameObject comes after GameOver, so the call still runs before
                // the object is hidden.
                gameObject.SetActive(false);
            });
            // Shows XiaoFenHui and hides this object without calling GameOver or GameCompelete.
            ConstainIdOnce(119, () =>
            {
                OpenObj("XiaoFenHui");
                gameObject.SetActive(false);
            });
            ConstainIdOver(125, ShowGreenApple);
            ConstainIdOnce(124, ShowBlueApple);
            // Opens Red, one of the two flags ShowPhone (id 134) needs to win. Blue comes from
            // ShowBlueApple on level 12.
            ConstainIdOnce(132, () => OpenObj("Red"));
            ConstainIdOver(134, ShowPhone);
            // Opens XiaoFenTake, which ShowKinfe and ShowLongKinfe check to pick their branch.
            ConstainIdOnce(137, () =>
            {
                OpenObj("XiaoFenTake");
                gameObject.SetActive(false);
            });
            ConstainIdOnce(139, ShowKinfe);
            ConstainIdOver(138, ShowLongKinfe);
            ConstainIdOver(144,ShowLa);
            ConstainIdOnce(145,ShowBian);
            ConstainIdOver(155,ShowCatWei);
            ConstainIdOnce(161,ShowQing);
        }

        /// <summary>
        /// Plays about 0.5 s on this transform, then a 1 s move of XiaoZiTurn to XiaoZiTurnEnd,
        /// before the result. When a Tutorial exists it advances the tutorial instead of completing
        /// the level.
        /// </summary>
        private void TakeCard()//女主开门
        {
            // Tutorial is optional. Its movement and step hint are stopped before the sequence
            // starts.
            if (Tutorial.Instance != null)
            {
                Tutorial.Instance.StopMove();
                Tutorial.Instance.HideStep();
            }
            this.GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("XiaoFenShua");
            // DOScale to 1 is used for its OnComplete after 0.5 s. If the scale is already 1,
            // nothing changes visibly, so the tween acts as a timer.
            transform.DOScale(1, 0.5f).OnComplete(() =>
            {
                OpenObj("XiaoFenXiu");
                CloseObj("XiaoFenShua");
                OpenObj("DoorOpen");
                CloseObj("XiaoZi");
                OpenObj("XiaoZiTurn");
                GetObj("XiaoZiTurn").transform.DOMove(GetObj("XiaoZiTurnEnd").transform.position, 1f).OnComplete(() =>
                {
                    CloseObj("XiaoZiTurn");
                    // Marks the tutorial step in PlayerPrefs with the value 1. It writes only when
                    // the key is absent and never clears it.
                    if (!PlayerPrefs.HasKey("TAWTutorial"))
                    {
                        PlayerPrefs.SetInt("TAWTutorial", 1);
                    }
                    // Tutorial.Instance is read again after the 1.5 s of tweens rather than reused
                    // from the start.
                    if (Tutorial.Instance != null)
                    {
                        Tutorial.Instance.Next();
                    }
                    else
                    {
                        Singleton<UIGameManager>.Instance.GameCompelete("女主开门");
                    }
                });
            });
        }

        /// <summary>
        /// Acts only on levels 2 and 5; other levels do nothing. On level 2, BikeFront wins after a
        /// 3 s slide, while BikeFront1, opened by ShowBike, loses. With neither active, XiaoFen is
        /// swapped for XiaoFenTakeSan so a later ShowBike can react.
        /// </summary>
        private void ShowSan()//男主骑自行车女主坐车
        {
            if (Singleton<UIGameManager>.Instance.currentLevel == 2)
            {
                if (GetObj("BikeFront").activeSelf)
                {
                    // isGameStart is cleared before the 3 s slide. WaterBottle.Action returns
                    // early while it is false, so the slide cannot be interrupted that way.
                    Singleton<UIGameManager>.Instance.isGameStart = false;
                    GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
                    CloseObj("BikeFront");
                    CloseObj("XiaoZi");
                    OpenObj("XiaoZIAndXIaoFeng");
                    // Only X is tweened, so the pair keeps its height while leaving.
                    GetObj("XiaoZIAndXIaoFeng").transform.DOMoveX(GetObj("XiaoZIAndXIaoFengEnd").transform.position.x, 3f).OnComplete(() =>
                    {
                        CloseObj("XiaoZIAndXIaoFeng");
                        Singleton<UIGameManager>.Instance.GameCompelete("男主骑自行车女主坐车打伞");///成功
                    });
                }
                else if (GetObj("BikeFront1").activeSelf)
                {
                    Singleton<UIGameManager>.Instance.isGameStart = false;
                    GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
                    OpenObj("XiaoFenTakeSan");
                    CloseObj("XiaoZi");
                    OpenObj("XiaoZiTurn");
                    GetObj("XiaoZiTurn").transform.DOMoveX(GetObj("XiaoZiTurnEnd").transform.position.x, 3f).OnComplete(() =>
                    {
                        CloseObj("XiaoZiTurn");
                        CloseObj("XiaoFenTakeSan");
                        OpenObj("XiaoFenCry");
                        OpenObj("San2");
                        Singleton<UIGameManager>.Instance.GameOver(null);
                    });
                }
                else
                {
                    // XiaoFenTakeSan becomes the visible state. ShowBike (id 103) checks it to
                    // play the losing ride.
                    OpenObj("XiaoFenTakeSan");
                    CloseObj("XiaoFen");
                }
            }
            else if (Singleton<UIGameManager>.Instance.currentLevel == 5)
            {
                ShowSan2();
            }
        }

        /// <summary>
        /// Level-5 path: locks input, shows XiaoFenZhuo and leaves the timed steps to the Delety
        /// coroutine.
        /// </summary>
        private void ShowSan2()
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("XiaoFenZhuo");
            StartCoroutine(Delety());
        }

        /// <summary>
        /// Two 0.2 s waits, so GameOver fires about 0.4 s after ShowSan2. Being a coroutine on this
        /// MonoBehaviour, it stops if this GameObject is deactivated first, and GameOver then never
        /// runs.
        /// </summary>
        private IEnumerator Delety()
        {
            yield return new WaitForSeconds(.2f);
            CloseObj("QiQiu");
            OpenObj("QiQiuBreak");
            yield return new WaitForSeconds(.2f);
            CloseObj("QiQiuBreak");
            OpenObj("QiQiuDOwn");
            OpenObj("XiaoZiHei");
            CloseObj("Npc");
            OpenObj("NpcCry");
            Singleton<UIGameManager>.Instance.GameOver();
        }

        /// <summary>
        /// The two checks are separate ifs. With XiaoFen active it opens BikeFront1, which makes a
        /// later level-2 ShowSan lose. With XiaoFenTakeSan active it also plays a 3 s ride to
        /// XiaoZiTakeSanEnd and loses. If both objects are active, both blocks run.
        /// </summary>
        private void ShowBike()//男主骑自行车女主坐车
        {
            if (GetObj("XiaoFen").activeSelf)
            {
                OpenObj("BikeFront1");
            }
            if (GetObj("XiaoFenTakeSan").activeSelf)
            {
                OpenObj("BikeFront1");
                CloseObj("XiaoZi");
                OpenObj("XiaoZiTurn");
                GetObj("XiaoZiTurn").transform.DOMove(GetObj("XiaoZiTakeSanEnd").transform.position, 3f).OnComplete(() =>
                {
                    CloseObj("XiaoZiTurn");
                    CloseObj("XiaoFenTakeSan");
                    OpenObj("XiaoFenCry");
                    Singleton<UIGameManager>.Instance.GameOver(null);
                });
            }
        }

        /// <summary>
        /// Wins only with XiaoFenWatch active (set by the id 107 handler) and loses with plain
        /// XiaoFen. The checks are separate ifs, so if both were active both results would be
        /// called in turn. With neither, nothing happens.
        /// </summary>
        private void ShowViolin()
        {
            if (GetObj("XiaoFenWatch").activeSelf)
            {
                TakeAway();
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenViolin");
                // SoundManager is optional; without it the win still completes, silently.
                if (Singleton<SoundManager>.Instance!=null)
                {
                    Singleton<SoundManager>.Instance.PlayEffect(SoundType.Voline);
                }
                Singleton<UIGameManager>.Instance.GameCompelete("女主拉小提琴——合奏成功");
            }
            if (GetObj("XiaoFen").activeSelf)
            {
                TakeAway();
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenViolin");
                OpenObj("XiaoHeiXIan");
                Singleton<UIGameManager>.Instance.GameOver();
            }
        }

        /// <summary>
        /// Loses at once whenever XiaoFen is active; otherwise does nothing.
        /// </summary>
        private void ShowFlute()
        {
            if(GetObj("XiaoFen").activeSelf)
            {
                TakeAway();
                 OpenObj("XiaoHeiXIan");
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenFlute");
                Singleton<UIGameManager>.Instance.GameOver("女主吹奏笛子——南辕北辙");
            }
        }

        /// <summary>
        /// Acts on levels 6 and 18 only. Level 6 always wins. Level 18 loses while XiaoHuang is
        /// active and wins otherwise. The level-18 winning branch, unlike the others, leaves
        /// isGameStart unchanged.
        /// </summary>
        private void ShowCat()
        {
            if (Singleton<UIGameManager>.Instance.currentLevel == 6)
            {
                TakeAway();
                Singleton<UIGameManager>.Instance.isGameStart = false;
                GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
                CloseObj("XiaoZI");
                OpenObj("XiaoFenCat");
                GameCompelete("女主获得猫咪好感");
            }
            if(Singleton<UIGameManager>.Instance.currentLevel == 18)
            {
                if (GetObj("XiaoHuang").activeSelf)
                {
                    TakeAway();
                    Singleton<UIGameManager>.Instance.isGameStart = false;
                    GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
                    OpenObj("XiaoFenTake");
                    CloseObj("XiaoHuang");
                    OpenObj("XiaoHuangSmile");
                    CloseObj("XIaoLan");
                    OpenObj("XIaoLanSmile");
                    CloseObj("XiaoZi");
                    OpenObj("XIaoZiSmlie");
                    GameOver();
                }
                else
                {
                    GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
                    OpenObj("XiaoFenXiu");
                    CloseObj("XiaoZi");
                    GameCompelete();
                }
               
            }
        }

        /// <summary>
        /// Always a loss: XiaoLanWalk slides along X to XiaoLanWalkEnd for 1 s, then GameOver
        /// receives a reason text.
        /// </summary>
        private void ShowGreenApple()
        {
            this.GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("XiaoFenPig");
            CloseObj("XiaoLan");
            CloseObj("XiaoZi");
            OpenObj("XiaoLanWalk");
            GetObj("XiaoLanWalk").transform.DOMoveX(GetObj("XiaoLanWalkEnd").transform.position.x, 1f).OnComplete(() =>
            {
                CloseObj("XiaoLanWalk");
                GameOver("女主变猪鼻子");
            });
        }

        /// <summary>
        /// Level 10 plays a result, level 12 only opens Blue for ShowPhone, and other levels do
        /// nothing. On level 10, an active XiaoHuang means a loss; otherwise the round is won after
        /// 1 s.
        /// </summary>
        private void ShowBlueApple()
        {
            if (Singleton<UIGameManager>.Instance.currentLevel == 10)
            {
                Singleton<UIGameManager>.Instance.isGameStart = false;
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenCat");
                if (GetObj("XiaoHuang").activeSelf)
                {
                    // XiaoHuang's DOScale to 1 serves as a 0.6 s timer before the swap.
                    GetObj("XiaoHuang").transform.DOScale(1f, 0.6f).OnComplete(() =>
                    {
                        CloseObj("XiaoHuang");
                        OpenObj("XiaoHuangPu");
                        CloseObj("XiaoFenCat");
                        OpenObj("XiaoFenCatHei");
                        GetObj("XiaoHuang").transform.DOScale(1f, 0.6f).OnComplete(() =>
                        {
                            CloseObj("XiaoFenCatHei");
                            CloseObj("XiaoHuangPu");
                        });
                        // GameOver is called just after the second 0.6 s tween starts, not when it
                        // ends, so the loss and that cleanup tween run together.
                        GameOver();
                        return;
                    });
                }
                else
                {
                    CloseObj("XiaoZi");
                    OpenObj("XiaoZilike");
                    GetObj("XiaoZilike").transform.DOScale(1f, 1f).OnComplete(() =>
                    {
                        CloseObj("XiaoZilike");
                        CloseObj("XiaoFenCat");
                        CloseObj("XiaoZi");
                        OpenObj("XiaoFenXiu");
                        GameCompelete("女主变猫耳朵/男主眼冒红心");
                    });
                }
               
            }else if(Singleton<UIGameManager>.Instance.currentLevel == 12)
            {
                OpenObj("Blue");
            }
           
        }

        /// <summary>
        /// Wins after 0.5 s only when Red (id 132) and Blue (level-12 id 124) are both active.
        /// Otherwise each active flag still gets its second image and the round is lost after 1 s.
        /// For example, only Red active gives Red2, then XiaoFenPlay, then GameOver.
        /// </summary>
        private void ShowPhone()
        {
            if (GetObj("Red").activeSelf&& GetObj("Blue").activeSelf)
            {
                // Both branches pass XiaoFen's CanvasGroup to CloseImage before showing
                // XiaoFenPlay.
                Singleton<UIGameManager>.Instance.CloseImage(GetObj("XiaoFen").GetComponent<CanvasGroup>());
                CloseObj("XiaoFen");
                OpenObj("Red2");
                OpenObj("Blue2");
                OpenObj("XiaoFenPlay");
                GetObj("XiaoFenPlay").transform.DOScale(1f, 0.5f).OnComplete(() =>
                {
                    OpenObj("XiaoFenSmile");
                    OpenObj("XiaoZiSmile");
                    GameCompelete("红蓝buff双全打游戏");
                });

            }
            else
            {
                Singleton<UIGameManager>.Instance.CloseImage(GetObj("XiaoFen").GetComponent<CanvasGroup>());
                if (GetObj("Red").activeSelf)
                {
                    OpenObj("Red2");
                }
                if (GetObj("Blue").activeSelf)
                {
                    OpenObj("Blue2");
                }
                OpenObj("XiaoFenPlay");
                GetObj("XiaoFenPlay").transform.DOScale(1f, 1f).OnComplete(() =>
                {
                    OpenObj("XiaoZiChou");
                    GameOver();
                });
            }
          

        }

        /// <summary>
        /// Always a loss after 0.7 s. XiaoFenTake and XiaoFen only choose the cutting image
        /// (XiaoFenQie2 or XiaoFenQie), and both open if both are active.
        /// </summary>
        private void ShowKinfe()
        {
            Singleton<UIGameManager>.Instance.isGameStart = false;
            if (GetObj("XiaoFenTake").activeSelf)
            {
                OpenObj("XiaoFenQie2");
            }
            if (GetObj("XiaoFen").activeSelf)
            {
                OpenObj("XiaoFenQie");
            }
            this.GetComponent<UnityEngine.UI.Image>().enabled = false;
            // The 0.7 s timer runs on XiaoFen's transform whichever image was opened.
            GetObj("XiaoFen").transform.DOScale(1f, 0.7f).OnComplete(() =>
            {
                CloseObj("XiaoFenCai");
                OpenObj("XiaoFenBadCai");
                GameOver(null);
            });
           
        }

        /// <summary>
        /// With XiaoFen active, knife2 flies to knife2End over 1 s after a 0.5 s wait, and the
        /// round is lost at about 1.5 s. With XiaoFenTake active instead, timers of 1.5 s and 2 s
        /// lead to a win at about 3.5 s. With neither active nothing happens, and no branch touches
        /// isGameStart.
        /// </summary>
        private void ShowLongKinfe()
        {
            if (GetObj("XiaoFen").activeSelf)
            {
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenQie3");
                GetObj("XiaoFen").transform.DOScale(1f, 0.5f).OnComplete(() =>
                {
                    CloseObj("XiaoFenQie3");
                    OpenObj("XiaoFenQie5");
                    OpenObj("knife2");
                    GetObj("knife2").transform.DOMove(GetObj("knife2End").transform.position, 1).OnComplete(() =>
                    {
                        CloseObj("XiaoZi");
                        OpenObj("XiaoZiXia");
                        GameOver();
                    });
                    // Rotation runs beside the move with the same 1 s, so knife2 matches
                    // knife2End's position and rotation together. Only the move's OnComplete
                    // triggers the loss.
                    GetObj("knife2").transform.DORotateQuaternion(GetObj("knife2End").transform.rotation, 1f);
                });
             
               
            }
            else if (GetObj("XiaoFenTake").activeSelf)
            {
                OpenObj("XiaoFenQie4");
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                GetObj("XiaoFen").transform.DOScale(1f, 1.5f).OnComplete(() =>
                {
                    CloseObj("XiaoFenCai");
                    OpenObj("XiaoFenGoodCai");
                    GetObj("XiaoFen").transform.DOScale(1f, 2f).OnComplete(() =>
                    {
                        CloseObj("XiaoFenQie4");
                        CloseObj("XiaoZi");
                        OpenObj("XiaoFenXiu");
                        GameCompelete("有头巾有龙菜刀，做出发光菜【成功】");
                    });
                });

            }
           
        }

        //失败 选错
        private void ShowLa()
        {
            // Always loses 0.5 s after XiaoFenLa opens, with XiaoHuang swapped for XiaoHuangPu.
            this.GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("XiaoFenLa");
            GetObj("XiaoFenLa").transform.DOScale(1f, 0.5f).OnComplete(() =>
            {
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangPu");
                GameOver(null);
            });
        }

        /// <summary>
        /// Result is immediate, with no tween: an active XiaoHuang loses, otherwise the round is
        /// won.
        /// </summary>
        private void ShowBian()
        {
            this.GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("XiaoFenBian");
            if (GetObj("XiaoHuang").activeSelf)
            {
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangPu");
                GameOver(null);
            }
            else
            {
                CloseObj("XiaoZi");
                OpenObj("XiaoZiXiu");
                GameCompelete("教室只有男女主，女主给男主送爱心便当");
            }
        }

        /// <summary>
        /// Always a loss. GameOver fires after the first 0.5 s, while a second 0.5 s tween later
        /// hides XiaoFenCat and XiaoHuangPu.
        /// </summary>
        private void ShowCatWei()
        {
            GetObj("XiaoFen").GetComponent<UnityEngine.UI.Image>().enabled = false;
            OpenObj("XiaoFenCat");
            GetObj("XiaoFenCat").transform.DOScale(1f, 0.5f).OnComplete(() =>
            {
                CloseObj("XiaoHuang");
                OpenObj("XiaoHuangPu");
                GetObj("XiaoFenCat").transform.DOScale(1f, 0.5f).OnComplete(() =>
                {
                    CloseObj("XiaoFenCat");
                    CloseObj("XiaoHuangPu");
                });
                GameOver("女二猫耳猫尾/男二扑，男主深情凝望，女主害羞"); });
        }

        /// <summary>
        /// Immediate result: loses while XiaoLan is active and wins otherwise. Same shape as
        /// ShowBian, but keyed on XiaoLan.
        /// </summary>
        private void ShowQing()
        {
            if(GetObj("XiaoLan").activeSelf)
            {
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenDi1");
                CloseObj("XiaoLan");
                OpenObj("XiaoLanAngry2");
                GameOver();
            }
            else
            {
                this.GetComponent<UnityEngine.UI.Image>().enabled = false;
                OpenObj("XiaoFenDi2");
                CloseObj("XiaoZi");
                OpenObj("XiaoZiXiu");
                GameCompelete("教室只有男女主，女主给男主送情书");
            }
          
        }
    }
}
