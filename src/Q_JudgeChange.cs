/*
 * Decides the ending when rightButton is pressed. The choice depends on which sword holder is
 * active, whether xiaohuang is still shown, and the static Q_jumpXiaohongmao.isChange set earlier
 * by that class. Each sword ending first opens xiaohongmaofu or xiaohongmao and locks input, then
 * one second later swaps the sword pose and ends in GameCompelete or GameOver. JumpFU and JumpWuFu
 * end without that second step. All delays use string-based Invoke, so method names must match
 * those strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class Q_JudgeChange : BaseProp
{
    public Button rightButton;
    protected override void Start()
    {
        base.Start();
        rightButton.onClick.AddListener(Endding);
    }
    /// <summary>
    /// The checks run in order, so the first match wins. Each case is a 1-second delayed ending
    /// picked by who holds the sword and the static isChange flag. Ignored while input is locked
    /// or an ending is already on its way.
    /// </summary>
    public void Endding()
    {
        if (!UIGameManager.Instance.isGameStart || IsInvoking())
        {
            return;
        }
        // The first four cases need a sword holder active and xiaohuang hidden, and isChange then
        // picks the variant. For example, with xiaolanjian shown, xiaohuang hidden and isChange
        // true, HeiFen runs after 1 s and HeiBaoFen after 1 s more. HeiBaoFen is the only
        // GameCompelete ending here.
        if(GetObj("xiaolanjian").activeSelf&&!GetObj("xiaohuang").activeSelf&& Q_jumpXiaohongmao.isChange)
        {
            Invoke("HeiFen", 1);
        }
        else if (GetObj("xiaolanjian").activeSelf && !GetObj("xiaohuang").activeSelf && !Q_jumpXiaohongmao.isChange)
        {
            Invoke("XiaohongmaoNo",1);
        }
        else if(GetObj("xiaofenjian").activeSelf && !GetObj("xiaohuang").activeSelf && Q_jumpXiaohongmao.isChange)
        {
            Invoke("HeiLan", 1);
        }
        else if (GetObj("xiaofenjian").activeSelf && !GetObj("xiaohuang").activeSelf && !Q_jumpXiaohongmao.isChange)
        {
            Invoke("LXiaohongmaoNo", 1);
        }
        else if( !GetObj("xiaohuang").activeSelf && Q_jumpXiaohongmao.isChange)
        {
            Invoke("JumpFU", 1);
        }
        else if (!GetObj("xiaohuang").activeSelf && !Q_jumpXiaohongmao.isChange)
        {
            Invoke("JumpWuFu", 1);
        }
    }
    public void HeiFen()
    {
        OpenObj("xiaohongmaofu");
        // isGameStart is cleared only here, one second after the click. During that second,
        // IsInvoking in Endding blocks repeat clicks.
        UIGameManager.Instance.isGameStart = false;
        Invoke("HeiBaoFen", 1);
    }
    public void HeiBaoFen()
    {
        CloseObj("xiaolanjian");
        CloseObj("Jian");
        OpenObj("xiaolanzhi");

        CloseObj("xiaofen");
        CloseObj("xiaohei");

        OpenObj("heibaohong");
        GameCompelete("男主害怕抱女主");
    }
    public void XiaohongmaoNo()
    {
        OpenObj("xiaohongmao");
        UIGameManager.Instance.isGameStart = false;
        Invoke("XiaohongmaoNone", 1);
    }
    public void XiaohongmaoNone()
    {
        CloseObj("xiaolanjian");
        OpenObj("xiaolanzhi");
        OpenObj("xiaohongmaoga");

        GameOver("");
    }
    public void HeiLan()
    {
        OpenObj("xiaohongmaofu");
        UIGameManager.Instance.isGameStart = false;
        Invoke("HeiBaoLan", 1);
    }
    /// <summary>
    /// Mirrors HeiBaoFen for the xiaofenjian holder, but closes xiaolanBack instead and ends in
    /// GameOver.
    /// </summary>
    public void HeiBaoLan()
    {
        CloseObj("xiaofenjian");
        OpenObj("xiaofenzhi");

        CloseObj("xiaolanBack");
        CloseObj("xiaohei");

        OpenObj("heibaplan");

        GameOver("");
    }
    public void LXiaohongmaoNo()
    {
        OpenObj("xiaohongmao");
        UIGameManager.Instance.isGameStart = false;
        Invoke("LXiaohongmaoNone", 1);
    }
    public void LXiaohongmaoNone()
    {
        CloseObj("xiaofenjian");
        OpenObj("xiaofenzhi");
        OpenObj("xiaohongmaoga");

        GameOver("女主拿剑，男二无符咒僵尸服，其他人无视男二");
    }
    /// <summary>
    /// Ends straight away, with no second Invoke step as in the sword cases.
    /// </summary>
    public void JumpFU()
    {
        OpenObj("xiaohongmaofu");
        UIGameManager.Instance.isGameStart = false;

        GameOver("");
    }
    public void JumpWuFu()
    {
        OpenObj("xiaohongmao");
        UIGameManager.Instance.isGameStart = false;

        GameOver("");
    }
}
