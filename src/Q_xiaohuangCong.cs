/*
 * Id 146 closes xiaohuang, xiaofen and chuyin, shows xiaohuangcong and xiaofenhei, and ends in
 * GameOver. Q_chuyinSing also reacts to id 146.
 */
using UnityEngine;

public class Q_xiaohuangCong : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(146,XiaohuangShuaicong);
    }

    public void XiaohuangShuaicong()
    {
        CloseObj("xiaohuang");
        CloseObj("xiaofen");
        CloseObj("chuyin");
        OpenObj("xiaohuangcong");
        OpenObj("xiaofenhei");
        GameOver("");
    }
}
