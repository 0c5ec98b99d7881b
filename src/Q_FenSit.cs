/*
 * FenSit replaces xiaofenMagic with xiaofenHigh without checking the input flag.
 */
using UnityEngine;

public class Q_FenSit : BaseProp
{
    public void FenSit()
    {
        CloseObj("xiaofenMagic");
        OpenObj("xiaofenHigh");
    }
}
