using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Steps through tutorial panels held in steps. Next is called from props such as Windows, and it
/// starts a looping hand hint on step 3 and turns on the item pack on step 4. StopMove ends the
/// hint.
/// </summary>
public class Tutorial : Singleton<Tutorial>
{
    public GameObject[] steps;

    public GameObject hand;

    public Transform end1;
    public Transform end2;

    /// <summary>
    /// One-based index of the panel being shown. OnEnable does not reset it, so re-enabling the
    /// tutorial resumes at the same step.
    /// </summary>
    private int num = 1;

    private Tweener tweener1;
    private Tweener tweener2;

    private Vector3 startPos;

    private void Start()
    {
        // Taken in Start; each loop of the hand hint starts from this position.
        startPos = hand.transform.position;
    }

    public void HideStep()
    {
        for (int i = 0; i < steps.Length; i++)
        {
            steps[i].SetActive(false);
        }
    }

    private void OnEnable()
    {
        HideStep();
        // Hides every panel, then shows only the current one.
        steps[num - 1].SetActive(true);
    }

    public void Next()
    {
        steps[num - 1].SetActive(false);
        num++;
        // Next expects a following panel to exist. Calling it on the last step indexes past the
        // array and throws.
        steps[num - 1].SetActive(true);
        if(num == 3)
        {
            StartCoroutine(HandMove(end1));
        }
        if(num == 4)
        {
            // When step 4 is reached, the singleton ItemPack's GameObject is made active.
            Singleton<ItemPack>.Instance.gameObject.SetActive(true);
        }
    }

    public void HidePanel()
    {
        gameObject.SetActive(false);
    }

    public void StopMove()
    {
        // Stops the hint loop and hides the hand. A move tween already running is left to finish.
        StopAllCoroutines();
        hand.SetActive(false);
    }

    private IEnumerator HandMove(Transform trans)
    {
        while (true)
        {
            // Each 2 s cycle puts the hand at startPos and shows it. It waits 0.5 s, moves to the
            // target over 1 s, then hides, so the hand is hidden for the last 0.5 s of each cycle.
            hand.transform.position = startPos;
            hand.SetActive(true);
            tweener1 = hand.transform.DOMove(trans.position, 1).SetDelay(0.5f).OnComplete(() =>
            {
                hand.SetActive(false);
            });
            yield return new WaitForSeconds(2);
        }
    }

    public void Action()
    {
        Singleton<UIGameManager>.Instance.GameCompelete("女主开门");
    }
}
