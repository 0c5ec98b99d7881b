/*
 * Tutorial window prop. Each action needs input enabled and moves the tutorial forward one step.
 */
using UnityEngine;

public class Windows : BaseProp
{
    public void Action()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart) return;
        // Shows the open window, moves the tutorial on, then disables this prop so the action
        // can't repeat.
        OpenObj("WindowsOpen");
        Singleton<Tutorial>.Instance.Next();
        gameObject.SetActive(false);
    }

    public void Action2()
    {
        if (!Singleton<UIGameManager>.Instance.isGameStart) return;
        // Puts this object's Prop into the item pack before moving the tutorial on.
        Singleton<ItemPack>.Instance.PutIn(GetComponent<Prop>());
        Singleton<Tutorial>.Instance.Next();
        CloseObj("WindowsOpen");
    }
}
