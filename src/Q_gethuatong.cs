/*
 * Each click shakes the prop. On exactly the third click, this Prop goes into ItemPack and its
 * Image stops receiving pointer raycasts.
 */
using DG.Tweening;
using UnityEngine.UI;

public class Q_gethuatong : BaseProp
{
    int num = 0;
    public void ClickProp()
    {
        transform.DOShakePosition(0.5f, new UnityEngine.Vector3(10, 0, 0), 10, 90);
        num++;
        if (num == 3)
        {
            ItemPack.Instance.PutIn(GetComponent<Prop>());
            GetComponent<Image>().raycastTarget = false;
        }
    }
}
