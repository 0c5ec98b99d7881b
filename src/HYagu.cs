/*
 * On use, hands item id 131 and ShowJiMu to the base class's ConstainIdOnce. ShowJiMu reveals
 * JiMu, pauses play, and after half a second slides this object to YaGuEnd over two seconds, then
 * hides it and resumes play.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HYagu : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(131, ShowJiMu);
    }

    private void ShowJiMu()
    {
        UIGameManager.Instance.isGameStart = false;
        OpenObj("JiMu");

        transform.DOMove(GetObj("YaGuEnd").transform.position, 2).SetDelay(0.5f).OnComplete(() =>
        {

            UIGameManager.Instance.isGameStart = true;
            gameObject.SetActive(false);
        });

    }
}
