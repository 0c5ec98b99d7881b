/*
 * Through PlayAction, id 116 knocks xiaplanBai down to xiaolanBaiDao, puts xiaohei down, closes
 * the box again and ends in GameOver. Id 118 turns xiaplanBai into xiaolanQueen through a
 * half-second xiaokanMirror step. Input is locked during that swap and restored in GameContinue,
 * so play goes on.
 */
using UnityEngine;

public class Q_PoisonApple : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(116, XiaolanDown);
        ConstainIdOnce(118, xiaolanQueen);
    }
    public void XiaolanDown()
    {
        UIGameManager.Instance.isGameStart = false;
        CloseObj("xiaplanBai");
        OpenObj("xiaolanBaiDao");
        CloseObj("xiaohei");
        OpenObj("xiaoheiDun");
        CloseObj("boxOpen");
        OpenObj("boxClose");
        GameOver("");
    }
    public void xiaolanQueen()
    {
        CloseObj("xiaplanBai");
        UIGameManager.Instance.isGameStart = false;
        OpenObj("xiaokanMirror");
        if (SoundManager.Instance != null) { SoundManager.Instance.PlayEffect(SoundType.HuanZhuang); }
        // GameContinue is called by name after 0.5 s, so renaming it breaks this step.
        Invoke("GameContinue",0.5f);
    }

    public void GameContinue()
    {
        CloseObj("xiaokanMirror");
        OpenObj("xiaolanQueen");
        UIGameManager.Instance.isGameStart = true;
    }
}
