using System;

public class ItemPack : Singleton<ItemPack>
{
    public ItemGrid[] grids;

    /// <summary>
    /// Puts the prop's item in the first empty grid, then runs the callback. A prop that can't be
    /// picked up stays out.
    /// </summary>
    public void PutIn(Prop prop, Action callback = null)
    {
        if (prop.propType == PropType.NOTPICK)
        {
            return;
        }
        foreach (ItemGrid grid in grids)
        {
            if (grid.GetItem().id < 0)
            {
                grid.GetItem().id = prop.id;
                if (callback != null)
                {
                    callback();
                }
                return;
            }
        }
    }
}
