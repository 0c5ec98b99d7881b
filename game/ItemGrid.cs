using UnityEngine;

public class ItemGrid : MonoBehaviour
{
    private Item item = new Item();

    public Item GetItem()
    {
        return item;
    }

    /// <summary>
    /// What the drag-and-drop does when this grid's item is let go over a prop: the grid becomes
    /// the current one and the prop acts on its item. Nothing is dragged from an empty grid or
    /// while input is stopped.
    /// </summary>
    public void DropOn(BaseProp prop)
    {
        if (!UIGameManager.Instance.isGameStart || item.id < 0)
        {
            return;
        }
        UIGameManager.Instance.currentItemGrid = this;
        prop.PlayAction();
    }
}
