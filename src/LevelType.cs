using UnityEngine;
using DG.Tweening;
/// <summary>
/// Unity stores enum fields by number, so add new members at the end rather than reordering.
/// </summary>
public enum LevelType
{
    Move,//滑动
    Cut,//横砍
    ThreeMove,//三击
}
