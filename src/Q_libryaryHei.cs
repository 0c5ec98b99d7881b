/*
 * ToSheep acts only while xiaofenMagic is active. It locks input, turns xiaohei into sheep and
 * ends in GameOver.
 */
using UnityEngine;

public class Q_libryaryHei : BaseProp
{
    public void ToSheep()
    {
        if(GetObj("xiaofenMagic").activeSelf)
        {
            UIGameManager.Instance.isGameStart = false;
            CloseObj("xiaohei");
            OpenObj("sheep");
            GameOver("男主变羊");
        }
    }
}
