/*
 * OpenBox and CloseBox switch between the closed and open box and show shose only while it is
 * open. Both do nothing while isGameStart is false.
 */
using UnityEngine;

public class Q_box : BaseProp
{
    public void OpenBox()
    {
        if (!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        // OpenBox closes bCl, but CloseBox never reopens it.
        CloseObj("bCl");
        CloseObj("boxClose");
        OpenObj("boxOpen");
        OpenObj("shose");
    }

    public void CloseBox()
    {
        if(!UIGameManager.Instance.isGameStart)
        {
            return;
        }
        CloseObj("boxOpen");
        CloseObj("shose");
        OpenObj("boxClose");
    }
}
