/*
 * Id 164 turns xiaofen into xiaofenMagic, which Q_FenDun and Q_libryaryHei test and Q_FenSit
 * replaces.
 */
using UnityEngine;

public class Q_libryaryFen : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(164, MagicFen);
    }

    public void MagicFen()
    {
        CloseObj("xiaofen");
        OpenObj("xiaofenMagic");
    }
}
