/*
 * Each click shakes the prop for 0.5 s. Only the third click, when num is exactly 3, puts this
 * Prop into ItemPack and destroys poisonApple.
 */
using DG.Tweening;

public class Q_getApple : BaseProp
{
    int num = 0;
    public void ClickProp()
    {
        transform.DOShakePosition(0.5f, new UnityEngine.Vector3(10, 0, 0), 10, 90);
        num++;
        if (num == 3)
        {
            ItemPack.Instance.PutIn(GetComponent<Prop>());
            Destroy(GetObj("poisonApple"));
        }
    }
}
