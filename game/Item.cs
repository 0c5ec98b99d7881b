/// <summary>
/// What an item grid holds; an empty grid's item has id -1.
/// </summary>
public class Item
{
    public int id = -1;
}
