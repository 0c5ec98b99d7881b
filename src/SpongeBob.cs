/*
 * Plays SpongeBob's scripted walk after trigger id 165, which removes the crab and sends the snail
 * off. It then checks whether the ShuiCao prop has already run, and either plays the shared win
 * sequence or gives input back to the player. It pairs with ShuiCao: each one finishes the level
 * only if the other has already done its part.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SpongeBob : BaseProp
{
    /// <summary>
    /// Waypoints set in the Inspector for SpongeBob5's path, in travel order.
    /// </summary>
    public Transform[] transArray;

    /// <summary>
    /// World positions of the waypoints, taken once at Start. Moving those transforms later does
    /// not change the path.
    /// </summary>
    private Vector3[] posArray;

    protected override void Start()
    {
        // Calls the base Start before taking the waypoint positions.
        base.Start();
        Init();
    }

    private void Init()
    {
        posArray = new Vector3[transArray.Length];
        for (int i = 0; i < transArray.Length; i++)
        {
            posArray[i] = transArray[i].position;
        }
    }

    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(165, Move);
    }

    private void Move()
    {
        // Hides this prop's own Image so that only the animated SpongeBob5 copy is visible.
        GetComponent<Image>().enabled = false;
        OpenObj("SpongeBob5");
        Singleton<UIGameManager>.Instance.isGameStart = false;
        // Rotates the figure 180° on Y over 0.5 s to face the other way. It then follows the
        // waypoints on a CatmullRom curve for 2 s; PathMode.Ignore means the path does not rotate
        // the object. Finally it scales to 1 over 0.5 s, for 3 s in total.
        GetObj("SpongeBob5").transform.DORotate(new Vector3(0f, 180f, 0f), 0.5f).SetEase(Ease.Linear).OnComplete(() => 
        {
            GetObj("SpongeBob5").transform.DOPath(posArray, 2f, PathType.CatmullRom, PathMode.Ignore).SetEase(Ease.Linear).OnComplete(() => 
            {
                GetObj("SpongeBob5").transform.DOScale(1, 0.5f).OnComplete(()=>
                {
                    CloseObj("SpongeBob5");
                    // Closing Crab is the signal that ShuiCao checks in its own completion
                    // callback.
                    CloseObj("Crab");
                    OpenObj("SpongeBob6");
                    GetObj("SpongeBob6").transform.DOMoveX(GetObj("SpongeBob6End").transform.position.x, 2f).OnComplete(()=>
                    {
                        CloseObj("SpongeBob6");
                    });
                    // The snail waits 0.5 s, turns for 0.5 s and then moves for 2 s, so the check
                    // below runs about 6 s after the trigger.
                    GetObj("Snail").transform.DORotate(new Vector3(0, 180, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.Linear).OnComplete(() => 
                    {
                        GetObj("Snail").transform.DOMoveX(GetObj("SpongeBob6End").transform.position.x, 2f).OnComplete(() =>
                        {
                            CloseObj("Snail");
                            // The alpha must be exactly 0, which ShuiCao's step leads to. Any
                            // other value means the shell step has not happened yet.
                            if(GetObj("ShuiCao1").GetComponent<CanvasGroup>().alpha == 0f)
                            {
                                CloseObj("XiaoYuMen");
                                CloseObj("XiaoYuGirl");
                                OpenObj("XiaoYuMenSmile");
                                OpenObj("XiaoYuGirlSmile");
                                // Same win sequence as in ShuiCao: four 1.5 s linear moves, with
                                // the XiaoZi tween's completion swapping the bubbles and
                                // completing the level.
                                GetObj("XiaoYuMenSmile").transform.DOMove(GetObj("XiaoYuMenSmileEnd").transform.position, 1.5f).SetEase(Ease.Linear);
                                GetObj("XiaoYuGirlSmile").transform.DOMove(GetObj("XiaoYuGirlSmileEnd").transform.position, 1.5f).SetEase(Ease.Linear);
                                GetObj("XiaoFen").transform.DOMove(GetObj("XiaoFenEnd").transform.position, 1.5f).SetEase(Ease.Linear);
                                GetObj("XiaoZi").transform.DOMove(GetObj("XiaoZiEnd").transform.position, 1.5f).SetEase(Ease.Linear).OnComplete(() =>
                                {
                                    CloseObj("Pao2");
                                    CloseObj("LittlePao2");
                                    CloseObj("LittlePao1");
                                    CloseObj("Pao1");
                                    OpenObj("BigPao");
                                    GameCompelete("两人鱼游中间/男女主在气泡中亲");
                                });
                            }
                            else
                            {
                                // The shell step is still pending, so input is turned back on so
                                // the player can trigger it.
                                Singleton<UIGameManager>.Instance.isGameStart = true;
                            }
                        });
                    });
                });
            });
        });
    }
}
