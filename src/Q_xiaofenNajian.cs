/*
 * Only while bgL is exactly at x 0, id 110 replaces xiaofen and xiaolan with xiaofenjian and
 * xiaolanBack. Q_JudgeChange reads or closes these states.
 */
using UnityEngine;

public class Q_xiaofenNajian : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        if (GetObj("bgL").GetComponent<Transform>().position.x == 0)
        {
            ConstainIdOnce(110, ChangeXiaofen);
        }
    }
    public void ChangeXiaofen()
    {
        CloseObj("xiaofen");
        CloseObj("xiaolan");
        OpenObj("xiaofenjian");
        OpenObj("xiaolanBack");
    }
}
