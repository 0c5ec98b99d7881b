/*
 * When PlayAction runs, ShowFire is hooked to id 175 through ConstainIdOver. ShowFire moves
 * LiHuaXian to LiHuaXianEnd while the scene background moves to local y -1382. It then swaps
 * LiHuaXian for Pao and marks the game complete three seconds later.
 */
using DG.Tweening;
using UnityEngine;

public class LiHua : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOver(175,ShowFire);
    }
    void ShowFire()
    {
        OpenObj("LiHuaXian");
        Sequence seq = DOTween.Sequence();
        seq.Append(GetObj("LiHuaXian").transform.DOMove(GetObj("LiHuaXianEnd").transform.position, 3));
        // Join runs this move with the Append above, so both 3 s moves start and end together.
        // SetEase below makes the whole sequence linear.
        seq.Join(UIGameManager.Instance.scene.bg.transform.DOLocalMove(new Vector3(0, -1382, 0), 3));
        seq.OnComplete(() =>
        {
           CloseObj("LiHuaXian");
           OpenObj("Pao");
           // Pao is closed when a 0.2 s scale tween on this object completes.
           transform.DOScale(1, 0.2f).OnComplete(()=> CloseObj("Pao"));
           StartCoroutine(Delety());
        });
        seq.SetEase(Ease.Linear);
        // This runs alongside the sequence, so PeopPle opens after 0.5 s, well before the 3 s
        // moves end.
        transform.DOScale(1, 0.5f).OnComplete(() =>
        {
            OpenObj("PeopPle");
        });
    }


    System.Collections.IEnumerator Delety()
    {
        yield return new WaitForSeconds(3f);
        GameCompelete("大团圆结局看烟花");
    }

}
