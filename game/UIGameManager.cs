/*
 * Holds the level state that props and item grids share. isGameStart turns true in Start, and
 * either ending turns it false and shows that ending's panel. DropOn sets currentItemGrid before
 * calling the prop, and the prop reads the held item through that grid.
 */
using UnityEngine;

public class UIGameManager : Singleton<UIGameManager>
{
    /// <summary>
    /// True from the level's start until an ending or a script stops input.
    /// </summary>
    public bool isGameStart;
    public int currentLevel;
    [HideInInspector]
    public ItemGrid currentItemGrid;
    public GameScene scene;
    public GameObject failedPanel;
    public GameObject successPanel;

    private void Start()
    {
        isGameStart = true;
    }

    public void GameOver(string name = null)
    {
        isGameStart = false;
        failedPanel.SetActive(true);
        print("GameOver " + name);
    }

    public void GameCompelete(string name = null)
    {
        isGameStart = false;
        successPanel.SetActive(true);
        print("GameCompelete " + name);
    }

    public void CloseImage(CanvasGroup canvasGroup)
    {
        canvasGroup.alpha = 0;
    }
}
