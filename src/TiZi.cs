using UnityEngine;
using DG.Tweening;

/// <summary>
/// Plays the ladder scene when tapped: the two characters switch to their ladder poses, and after a
/// one-second tween everyone switches to smiling poses and the level completes.
/// </summary>
public class TiZi : BaseProp
{
    public void Action()
    {
        // Only runs while input is enabled, then disables it so repeated taps can't restart the
        // tween.
        if (!Singleton<UIGameManager>.Instance.isGameStart) return;
        Singleton<UIGameManager>.Instance.isGameStart = false;
        CloseObj("XiaoFen");
        CloseObj("XiaoZI");
        OpenObj("XiaoZIFu");
        OpenObj("XiaoFenPa");
        // Scales XiaoFenPa to 1 over one second; every swap after it waits for the tween to
        // finish.
        GetObj("XiaoFenPa").transform.DOScale(1, 1).OnComplete(() =>
        {
            CloseObj("QiQiu");
            CloseObj("Npc");
            OpenObj("NpcSmile");
            OpenObj("QiQiu2");
            CloseObj("XiaoZIFu");
            CloseObj("XiaoFenPa");
            OpenObj("XiaoFenSmile");
            OpenObj("XiaoZI2");
            GameCompelete("女主用梯子取气球，男主扶梯子");
        });
    }
}
