/*
 * Only while bgL is exactly at x 0, id 110 gives the sword to xiaolan by opening xiaolanjian and
 * Jian. Q_xiaofenNajian uses the same id.
 */
using UnityEngine;

public class Q_xiaolanNajian : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        if (GetObj("bgL").GetComponent<Transform>().position.x == 0)
        {
            ConstainIdOnce(110, ChangeXiaoLan);
        }
    }
    public void ChangeXiaoLan()
    {
        CloseObj("xiaolan");
        OpenObj("xiaolanjian");
        OpenObj("Jian");
    }
}
