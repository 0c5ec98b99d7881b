/*
 * Action is ignored while isGameStart is false. Otherwise it locks input, hides this Image, opens
 * XiaoHeiXIan and ends in GameOver with null.
 */
using UnityEngine;
using UnityEngine.UI;

public class QinPu : BaseProp
{
    public void Action()
    {
        if(!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        UIGameManager.Instance.isGameStart = false;

        GetComponent<Image>().enabled = false;
        OpenObj("XiaoHeiXIan");
        GameOver(null);
    }
}
