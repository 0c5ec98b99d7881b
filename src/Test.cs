using UnityEngine;

public class Test : MonoBehaviour
{
    /// <summary>
    /// Inspector reference; Init does not read it.
    /// </summary>
    public ItemGrounp itemGrounp;
    public AchievementGrounp achievementGrounp;

    public Sprite[] sprites;

    // Start is called before the first frame update
    void Start()
    {
        Init();
    }

    /// <summary>
    /// Prints the id of the first achievement whose sprite is null. The break stops the scan there,
    /// so later missing sprites go unreported until that one is filled in.
    /// </summary>
    public void Init()
    {
        foreach (var item in achievementGrounp.achievementGrounps)
        {
            if (item.sprite == null)
            {
                print("图片为空,id为" + item.id);
                break;
            }
        }
    }
}
