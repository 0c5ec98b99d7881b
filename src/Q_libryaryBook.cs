/*
 * Registers book actions only while neither holeBook nor book is shown. With xiaofenHigh active,
 * id 162 opens the big book and completes the game, and id 163 opens holeBook, then bigHole and
 * takeAwayAll. With plain xiaofen active, only id 163 applies, ending with xiaofenCry. Each path
 * locks input and steps through string Invoke delays of 1 s and 0.8 s.
 */
using UnityEngine;

public class Q_libryaryBook : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        // Once holeBook or book is showing, PlayAction registers nothing.
        if (!GetObj("holeBook").activeSelf && !GetObj("book").activeSelf)
        {
            if (GetObj("xiaofenHigh").activeSelf)
            {
                ConstainIdOnce(162, BigBook);
                ConstainIdOnce(163, holeBook);
            }

            else if (GetObj("xiaofen").activeSelf)
            {
                ConstainIdOnce(163, HholeBook);
            }
        }
    }

    /// <summary>
    /// HholeBook and holeBook differ only in case. The Invoke strings name HoleBookHei and
    /// HoleBookAll, not these methods.
    /// </summary>
    public void HholeBook()
    {
        UIGameManager.Instance.isGameStart = false;
        OpenObj("holeBook");
        Invoke("HoleBookHei", 1);
    }
    public void HoleBookHei()
    {
        CloseObj("holeBook");
        OpenObj("bigHole");
        CloseObj("xiaohei");
        OpenObj("xiaoheiTakeaway");
        Invoke("HG", 0.8f);
    }
    public void HG()
    {
        CloseObj("xiaoheiTakeaway");
        CloseObj("xiaofen");
        OpenObj("xiaofenCry");
        GameOver("");
    }

    public void holeBook()
    {
        UIGameManager.Instance.isGameStart = false;
        OpenObj("holeBook");
        Invoke("HoleBookAll", 1);
    }
    public void HoleBookAll()
    {
        CloseObj("holeBook");
        OpenObj("bigHole");
        CloseObj("xiaofenHigh");
        CloseObj("xiaohei");
        OpenObj("takeAwayAll");
        Invoke("AG", 0.8f);
    }
    public void AG()
    {
        CloseObj("takeAwayAll");
        GameOver("");
    }
    public void BigBook()
    {
        UIGameManager.Instance.isGameStart = false;
        OpenObj("book");
        Invoke("Book", 1);
    }
    /// <summary>
    /// BigBook leads here after 1 s, and this is the only GameCompelete in the class.
    /// </summary>
    public void Book()
    {
        OpenObj("heart");
        GameCompelete("男女主坐在一起看大书/中间有爱心");
    }
}
