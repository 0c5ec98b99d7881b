/*
 * Handles taps on a collectible apple prop using DOTween sequences. Action moves through stages:
 * two shakes, then a drop to the height of "AppleEnd", then collection into ItemPack. ActionS12
 * collects the apple unless "YaGu" is active. If it is, it plays a fire sequence that ends the
 * game.
 */
using DG.Tweening;

public class HApple : BaseProp
{
    /// <summary>
    /// Current stage, starting at 1. Values 1 and 2 shake the apple, 3 drops it, and anything
    /// higher collects it.
    /// </summary>
    int num = 1;
    
    public void Action()
    {
        if(num <= 2)
        {
            int next = num + 1;
            transform.DOShakePosition(0.5f, new UnityEngine.Vector3(10, 0, 0), 10, 90, false, true).OnComplete(()=>
            {
                // The stage advances only when the tween finishes, so a tap during a running shake
                // starts another shake in the same stage, and both finish on the same next stage.
                num = next;
            });
        }
        else if(num == 3)
        {
            // Each finished drop adds one, so extra taps during the drop push num past 4, which
            // still reaches the collect branch.
            transform.DOMoveY(GetObj("AppleEnd").transform.position.y, 1).OnComplete(() =>
            {
                num++;
            });
        }
        else
        {
            ItemPack.Instance.PutIn(GetComponent<Prop>(), null);
            gameObject.SetActive(false);
        }
    }

    public void ActionS12()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        if (GetObj("YaGu").activeSelf)
        {
            // This is cleared before the name check, so later taps return early. An apple named
            // neither "BlueApple" nor "RedApple" then does nothing further.
            UIGameManager.Instance.isGameStart = false;
            if (gameObject.name.Equals("BlueApple"))
            {
                CloseObj("YaGu");
                OpenObj("YaGuPen");
                // Chain: the pen scales in, the fire flies to the apple, and the final callback
                // hides the objects and calls GameOver.
                GetObj("YaGuPen").transform.DOScale(1, 0.5f).OnComplete(() =>
                {
                    OpenObj("Fire");
                    GetObj("Fire").transform.DOMove(GetObj("BlueApple").transform.position, 1).OnComplete(() =>
                    {
                        CloseObj("Fire");
                        CloseObj("BlueApple");
                        CloseObj("XiaoFen");
                        OpenObj("XiaoFenCry");
                        GameOver("直接拿树上的果实被火烧");
                    });
                });
            }
            else if (gameObject.name.Equals("RedApple"))
            {
                CloseObj("YaGu");
                // Only this branch turns YaGuPen 180 degrees about Y, and it stays turned.
                GetObj("YaGuPen").transform.rotation = UnityEngine.Quaternion.Euler(0, 180, 0);
                    
                OpenObj("YaGuPen");
                GetObj("YaGuPen").transform.DOScale(1, 0.5f).OnComplete(() =>
                {
                    OpenObj("Fire2");
                    GetObj("Fire2").transform.DOMove(GetObj("RedApple").transform.position, 1).OnComplete(() =>
                    {
                        CloseObj("Fire2");
                        CloseObj("RedApple");
                        CloseObj("XiaoFen");
                        OpenObj("XiaoFenCry");
                        GameOver("直接拿树上的果实被火烧");
                    });
                });
            }
        }
        else
        {
            // With YaGu hidden, the apple is collected at once, as in Action's last stage.
            ItemPack.Instance.PutIn(GetComponent<Prop>(), null);
            gameObject.SetActive(false);
        }
    }
}
