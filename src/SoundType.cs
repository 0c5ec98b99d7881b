/*
 * Lists sound keys, among them Voline, which ShowViolin plays on a win.
 */
using UnityEngine;
[System.Serializable]
public enum SoundType
{
    playButton,
    CloseWindows,
    GameOver,
    GameCompelter,
    bgm,
    Voline,
    DiZi,
    ShuiBingYue,
    HuanZhuang,
    ShuaMaBaBei,
    ShuaiCong,
    CatJiao,
    DaRen,
    ShengDanBgm,
    ChuYin,
    XinNian,
}
