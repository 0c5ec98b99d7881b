/*
 * Decides the outcome of the female lead's story from which character variants are currently
 * active. XiaoZong runs once per round because it clears isGameStart, then picks one of four
 * branches. Each branch plays a staged animation through named Invoke calls that lead to either
 * GameCompelete or GameOver.
 */
using UnityEngine;

public class Q_xiaozong : BaseProp
{
    //这里判断女主故事树的状态
    public void XiaoZong()
    {
        // Ignores the call unless input is enabled. Clearing the flag right after means a second
        // tap can't start another branch.
        if (!Singleton<UIGameManager>.Instance.isGameStart) return;
        Singleton<UIGameManager>.Instance.isGameStart = false;
        // The checks run in order, so the red-and-blue pairing wins if both xiaolanlan and xiaolan
        // are active. A pairing with no match falls through to the angry ending.
        if (GetObj("xiaofenhong").activeSelf && GetObj("xiaolanlan").activeSelf)
        {
            CloseObj("xiaofenhong");
            CloseObj("xiaohei");
            OpenObj("redAnim");
            // Success path: lan runs after 2 s and then GC after 2 more, so the completion shows 4
            // s after the tap.
            Invoke("lan", 2f);
        }
        else if (GetObj("xiaofenhong").activeSelf && GetObj("xiaolan").activeSelf)
        {
            CloseObj("xiaolan");
            OpenObj("xiaolanAngry");
            Invoke("GG", 2f);
        }
        else if (GetObj("xiaofenlan").activeSelf && GetObj("xiaolanhong").activeSelf)
        {
            CloseObj("xiaofenlan");
            CloseObj("xiaohuang");
            OpenObj("buleAnim");
            Invoke("lan2", 2f);
        }
        else
        {
            OpenObj("xiaozongnu");
            // This ending has no delay; it is reached whenever none of the three pairings match.
            GameOver();
        }
    }

    public void lan()
    {
        CloseObj("xiaolanlan");
        CloseObj("xiaohuang");
        CloseObj("redAnim");
        OpenObj("xiaolanhuangAnim");
        Invoke("GC", 2f);
    }

    /// <summary>
    /// Shared ending of the second and third branches, each reached 2 s after its Invoke.
    /// </summary>
    public void GG()
    {
        CloseObj("xiaolanZIAnim");
        GameOver("");
    }

    public void lan2()
    {
        CloseObj("buleAnim");
        CloseObj("xiaolanhong");
        CloseObj("xiaohei");
        OpenObj("xiaolanZIAnim");
        Invoke("GG", 2f);
    }

    public void GC()
    {
        CloseObj("xiaolanhuangAnim");
        GameCompelete("男主女主看电影/男二女二看电影");
    }
}
