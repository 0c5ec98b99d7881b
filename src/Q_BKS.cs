/*
 * After PlayAction, id 128 closes bikaHighLight. Id 129 swaps bijiasuo for bijiasuoWhite and, one
 * second later, shows xiaolanAngry and calls GameOver.
 */
using UnityEngine;

public class Q_BKS : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(128, DestroyHL);
        ConstainIdOnce(129, DestroyBKS);
    }

    public void DestroyHL()
    {
        CloseObj("bikaHighLight");
    }

    public void DestroyBKS()
    {
        CloseObj("bikaHighLight");
        CloseObj("bijiasuo");
        OpenObj("bijiasuoWhite");
        // Invoke finds Angry by name, so renaming that method breaks this delay.
        Invoke("Angry", 1);
    }

    public void Angry()
    {
        CloseObj("xiaolanSet");
        OpenObj("xiaolanAngry");
        UIGameManager.Instance.GameOver(null);
    }
}
