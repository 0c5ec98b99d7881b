/*
 * Each time the object is enabled, it shows the sprite of a randomly chosen game entry, and the
 * button handler opens that entry's URL.
 */
using UnityEngine;
using UnityEngine.UI;

public class Failed : MonoBehaviour {
    public GameUrlGrounp game;
    private GameUrl gameUrl;
    public Image image;
    private int num;

    void OnEnable ()
    {
        num = Random.Range(0, game.games.Count);
        gameUrl = game.games[num] ;
        image.sprite = gameUrl.sprite;
	}

    public void OnBtn()
    {
        Application.OpenURL(gameUrl.url);

    }
}
