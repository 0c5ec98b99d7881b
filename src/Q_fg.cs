/*
 * Follows the Q_BKS flow for fangao. Id 128 closes FGhightLight. Id 129 swaps fangao for
 * fangaoWhite and, one second later, shows xiaolanAngry and calls UIGameManager.GameOver with
 * null.
 */
using UnityEngine;

public class Q_fg : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(128, DestroyHL);
        ConstainIdOnce(129, Destroyfg);
    }

    public void DestroyHL()
    {
        CloseObj("FGhightLight");
    }

    public void Destroyfg()
    {
        CloseObj("fangao");
        CloseObj("FGhightLight");
        OpenObj("fangaoWhite");
        Invoke("Angry", 1);
    }

    public void Angry()
    {
        CloseObj("xiaolanSet");
        OpenObj("xiaolanAngry");
        UIGameManager.Instance.GameOver(null);
    }
}
