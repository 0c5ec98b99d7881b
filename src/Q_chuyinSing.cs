/*
 * Hooks two ids through ConstainIdOver. Id 150 plays the singing scene and completes the game
 * after 4 s. Id 146 calls TakeAway, shows xiaofenQ and, after 5 s, swaps xiaohuang for xiaohuangpu
 * and ends in GameOver. Both paths hide this object's Image first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Q_chuyinSing : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver(150, VicChuyinSing);
        ConstainIdOver(146,xiaofenQ);
    }

    public void xiaofenQ()
    {
        TakeAway();
        OpenObj("xiaofenQ");
        // Hiding only the Image keeps the GameObject active, which StartCoroutine below requires.
        GetComponent<Image>().enabled = false;
        if (SoundManager.Instance != null) { SoundManager.Instance.PlayEffect(SoundType.ShuaiCong); }
        StartCoroutine(Delety());
    }

    System.Collections.IEnumerator Delety()
    {
        yield return new WaitForSeconds(5);
        CloseObj("xiaohuang");
        OpenObj("xiaohuangpu");
        GameOver("女主跳甩葱舞，男二扑");
    }
    public void VicChuyinSing()
    {
        if (SoundManager.Instance != null) { SoundManager.Instance.PlayEffect(SoundType.ChuYin); }
        GetComponent<Image>().enabled = false;
        OpenObj("chuyinsing");
        StartCoroutine(Delety2());
    }
    System.Collections.IEnumerator Delety2()
    {
        yield return new WaitForSeconds(4);
        GameCompelete("女主角穿初音唱歌跳舞");
    }
}
