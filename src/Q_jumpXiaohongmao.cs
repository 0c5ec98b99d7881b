/*
 * While bgL sits at x 0 during PlayAction, ids 176 and 158 swap xiaohuang for black and lock input
 * for 0.48 s. The static isChange records which id fired, true for 176. Q_JudgeChange.Endding
 * reads isChange later.
 */
using UnityEngine;

public class Q_jumpXiaohongmao : BaseProp
{
    /// <summary>
    /// Because this field is static, all instances share it, and it keeps its value until one of
    /// these handlers sets it again.
    /// </summary>
    public static bool isChange;
    public override void PlayAction()
    {
        base.PlayAction();
        // This is an exact float comparison, so a bgL even slightly off 0 registers neither id.
        if(GetObj("bgL").GetComponent<Transform>().position.x == 0)
        {
            ConstainIdOnce(176, ChangeBlack);
            ConstainIdOnce(158, ChangeNone);
        }
    }
    public void ChangeBlack()
    {
        isChange = true;
        CloseObj("xiaohuang");
        OpenObj("black");
        UIGameManager.Instance.isGameStart = false;
        Invoke("Fade", 0.48f);
    }
    public void ChangeNone()
    {
        isChange = false;
        CloseObj("xiaohuang");
        OpenObj("black");
        UIGameManager.Instance.isGameStart = false;
        Invoke("Fade", 0.48f);
    }
    public void Fade()
    {
        CloseObj("black");
        UIGameManager.Instance.isGameStart = true;
    }
}
