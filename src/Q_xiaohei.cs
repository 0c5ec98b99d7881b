/*
 * XiaoheiWangzi resolves xiaohei's choice from the characters currently shown. It checks five
 * cases in order, and each ends through a coroutine that waits and then calls GameOver or
 * GameCompelete. Only the case with both xiaofenHui and xiaolanQueen completes the game. The
 * catch-all waits 0.5 s and the other cases use zero delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Q_xiaohei : BaseProp
{
    public void XiaoheiWangzi()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // Clearing the flag before branching stops repeated taps from starting a second coroutine.
        UIGameManager.Instance.isGameStart = false;
        if (GetObj("xiaofenHui").activeSelf && GetObj("xiaolanQueen").activeSelf)
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiDun");

            CloseObj("xiaofenHui");
            OpenObj("xiaofenHuitang");
            StartCoroutine(XiaoheiGameComplete(0,"女主变灰姑娘女二变王后，男主亲女主"));
        }
        else if (GetObj("xiaolanBaiDao").activeSelf && GetObj("xiaofenHui").activeSelf)
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiDun");
            StartCoroutine(XiaoheiGameOver(0, "女主变为灰姑娘，男主还是选择女二"));
        }
        else if (GetObj("xiaofenHui").activeSelf && GetObj("xiaplanBai").activeSelf)
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiLeft");
            StartCoroutine(XiaoheiGameOver());
        }
        else if(GetObj("xiaolanBaiDao").activeSelf && GetObj("xiaofen").activeSelf)
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiDun");
            StartCoroutine(XiaoheiGameOver());
        }
        else
        {
            CloseObj("xiaohei");
            OpenObj("xiaoheiLeft");
            StartCoroutine(XiaoheiGameOver(0.5f,""));
        }
    }

    /// <summary>
    /// The defaults give a zero-delay GameOver with an empty name, which the third and fourth cases
    /// use.
    /// </summary>
    System.Collections.IEnumerator XiaoheiGameOver(float time = 0, string name = "")
    {
        yield return new WaitForSeconds(time);
        GameOver(name);
    }
    /// <summary>
    /// Here name defaults to null, unlike the empty string in XiaoheiGameOver.
    /// </summary>
    System.Collections.IEnumerator XiaoheiGameComplete(float time = 0, string name = null)
    {
        yield return new WaitForSeconds(time);
        GameCompelete(name);
    }
}
