using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows a randomly chosen game from a list each time it is enabled, and opens that game's URL when
/// the button is pressed.
/// </summary>
public class Success : MonoBehaviour
{
    public GameUrlGrounp game;

    private GameUrl gameUrl;

    public Image image;

    private int num;

    private void OnEnable()
    {
        // Random.Range with ints excludes its upper bound, giving an index from 0 to Count-1. An
        // empty list makes the indexing below throw.
        num = Random.Range(0, game.games.Count);
        gameUrl = game.games[num];
        image.sprite = gameUrl.sprite;
    }

    public void OnBtn()
    {
        Application.OpenURL(gameUrl.url);
    }
}
