/*
 * Copies the positions of the listed transforms once at start, then tweens this object through
 * them along a Catmull-Rom curve, back and forth.
 */
using UnityEngine;
using DG.Tweening;

public class DotTest : MonoBehaviour
{
    public Transform[] tranList;
    private Vector3[] posList;

    private void Start()
    {
        posList = new Vector3[tranList.Length];
        Init();
        Move();
    }

    private void Init()
    {
        for (int i = 0; i < tranList.Length; i++)
        {
            posList[i] = tranList[i].position;
        }
    }

    private void Move()
    {
        // Each pass takes 3 seconds at constant speed, and the 100 yoyo loops alternate forward
        // and reverse passes.
        transform.DOPath(posList, 3, PathType.CatmullRom).SetEase(Ease.Linear).SetLoops(100, LoopType.Yoyo);
    }
}
