/*
 * Shows the angry character and then ends the round 0.3 seconds later through a named Invoke.
 */
using UnityEngine;

public class Q_xiaozongnu : BaseProp
{
    public void XiaozongNu()
    {
        OpenObj("xiaozongnu");
        Invoke("GG", 0.3f);
    }

    public void GG()
    {
        GameOver();
    }
}
