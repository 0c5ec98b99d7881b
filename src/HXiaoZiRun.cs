/*
 * Moves this object back and forth along x between two marker transforms, four seconds per leg,
 * facing it the way it travels.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HXiaoZiRun : MonoBehaviour
{
    [HideInInspector]
    public bool isGameOver;
    public Transform startTras;
    public Transform endTrans;
    private Vector3 tempPos;

    private void Start()
    {
        tempPos = startTras.position;
        PlayerMove();
    }

    public void PlayerMove()
    {
        // tempPos holds the previous target, and Start seeds it with the start position, so the
        // first leg heads to the end marker.
        if (tempPos == startTras.position)
        {
            tempPos = endTrans.position;
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            tempPos = startTras.position;
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }

        transform.DOMoveX(tempPos.x, 4).OnComplete(() =>
        {
            // The flag is read only when a leg finishes, so setting it ends the walk after the
            // current leg.
            if (isGameOver)
            {
                UIGameManager.Instance.GameOver();
            }
            else
            {
                PlayerMove();

            }
        });


    }



}
