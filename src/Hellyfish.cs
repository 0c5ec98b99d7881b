/*
 * Hands item id 167 and ShowHellyfish to the base class's ConstainIdOnce. ShowHellyfish shows
 * Hellyfish and SpongeBob, slides SpongeBob onto SpongeBob2's position over two seconds, then
 * hides both and shows SpongeBob2. Timer separately starts a five-second check that can end the
 * game.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hellyfish : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(167, ShowHellyfish);
    }

    private void ShowHellyfish()
    {
        OpenObj("Hellyfish");


        OpenObj("SpongeBob");
        GetObj("SpongeBob").transform.DOMove(GetObj("SpongeBob2").transform.position, 2).OnComplete(() =>
        {


            CloseObj("SpongeBob");
            CloseObj("Hellyfish");
            OpenObj("SpongeBob2");
        });
    }

    /// <summary>
    /// Each call starts its own coroutine, so several calls run several independent checks.
    /// </summary>
    public void Timer()
    {
        StartCoroutine(Delety());
    }


    IEnumerator Delety()
    {

        yield return new WaitForSeconds(5);

        // The check happens once, five seconds after Timer, and if neither condition holds it ends
        // without doing anything.
        if (GetObj("SpongeBob3").activeSelf || GetObj("SpongeBob4").GetComponent<Image>().enabled)
        {
            UIGameManager.Instance.isGameStart = false;
            // SpongeBob3 takes priority, so when both conditions hold only SpongeBob3 slides to
            // SpongeBobRightEnd before GameOver.
            if (GetObj("SpongeBob3").activeSelf)
            {
                GetObj("SpongeBob3").transform.DOMove(GetObj("SpongeBobRightEnd").transform.position, 2).OnComplete(() =>
                {

                    CloseObj("SpongeBob3");
                    GameOver();
                });
            }
            else if (GetObj("SpongeBob4").GetComponent<Image>().enabled)
            {
                GetObj("SpongeBob4").transform.DOMove(GetObj("SpongeBobRightEnd").transform.position, 2).OnComplete(() =>
                {

                    CloseObj("SpongeBob4");
                    GameOver();
                });
            }



        }
       
    }


}
