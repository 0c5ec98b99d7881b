/*
 * Crab prop: the first Action while the game runs stops the game, shows XiaoYuMenCry and calls
 * GameOver.
 */
using UnityEngine;

namespace HAction
{

    public class HCrab : BaseProp
    {

        public void Action()
        {
            if (!UIGameManager.Instance.isGameStart) return;
            UIGameManager.Instance.isGameStart = false;
            CloseObj("XiaoYuMen");
            OpenObj("XiaoYuMenCry");
            GameOver();
        }

    }

}
