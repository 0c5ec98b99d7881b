/*
 * Handles trigger id 169 on a mermaid. The outcome depends on this GameObject's exact name: the
 * two named mermaids show a crying version and end the round, and any other name does nothing.
 */
using UnityEngine;
using DG.Tweening;

public class XiaoYu : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(169, BuYu);
    }

    private void BuYu()
    {
        // The comparison is ordinal and case-sensitive, so the scene object names must match these
        // strings exactly.
        if (string.Equals(gameObject.name,"XiaoYuMen"))
        {
            OpenObj("XiaoYuMenCry");
            gameObject.SetActive(false);
            GameOver("渔网捕人鱼，人鱼哭");
        }
        else if(string.Equals(gameObject.name, "XiaoYuGirl"))
        {
            OpenObj("XiaoYuGirlCry");
            gameObject.SetActive(false);
            GameOver("渔网捕人鱼，人鱼哭");
        }
    }
}
