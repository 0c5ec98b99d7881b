/*
 * If xiaofenMagic is active, ChangeFenState swaps short for highF and stops. Otherwise an active
 * xiaofen becomes xiaofenDun and the game ends in GameOver.
 */
using UnityEngine;

public class Q_FenDun : BaseProp
{
    public void ChangeFenState()
    {
        if(GetObj("xiaofenMagic").activeSelf)
        {
            CloseObj("short");
            OpenObj("highF");
            return;
        }
        if (GetObj("xiaofen").activeSelf)
        {
            CloseObj("xiaofen");
            OpenObj("xiaofenDun");
            GameOver("");
        }
    }
}
