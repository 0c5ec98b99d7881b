// The start: does the engine's part for the tutorial level, as Unity would with its scene
// file. It builds the level's objects inactive, fills their fields, wakes them, then plays the
// level as a player would, printing after each step which objects the game showed (+) or hid (-).
// The ending's name and the opened URL are printed by the game and the engine stand-in.
using System;
using System.Collections.Generic;
using HAction;
using UnityEngine;
using UnityEngine.UI;

// Everything hangs under Level, which stays inactive while the objects are built and their fields
// are filled, so no script wakes before its fields are set. Activating Level in the first step
// wakes them all. Add attaches an Image to every object it makes. Step runs one player action and
// passes its seconds to PlayerLoop.Run. It then walks the whole tree and prints each object whose
// activeInHierarchy no longer matches the shown set, together with the item id in each grid of the
// pack.
GameObject root = new GameObject("Level");
root.SetActive(false);
GameScene scene = Add(root, "Scene").AddComponent<GameScene>();

// Every object gets an Image, so Failed and Success can each fetch theirs with GetComponent.
GameObject Add(GameObject parent, string name, bool active = true)
{
    GameObject child = new GameObject(name);
    child.transform.SetParent(parent.transform);
    child.AddComponent<Image>();
    child.SetActive(active);
    return child;
}

HXiaoFen xiaoFen = Add(scene.gameObject, "XiaoFen").AddComponent<HXiaoFen>();
Add(scene.gameObject, "XiaoZi");
Windows window = Add(scene.gameObject, "Window").AddComponent<Windows>();
// Card below is active itself but counts as hidden until WindowsOpen opens, because Step compares
// activeInHierarchy.
GameObject windowsOpen = Add(scene.gameObject, "WindowsOpen", false);
GameObject card = Add(windowsOpen, "Card");
// The id of the item the card becomes in the pack; it shows in the pack column once a grid holds
// it.
card.AddComponent<Prop>().id = 101;
Windows cardTap = card.AddComponent<Windows>();
foreach (string name in new[] { "XiaoFenShua", "XiaoFenXiu", "DoorOpen", "XiaoZiTurn" })
{
    Add(scene.gameObject, name, false);
}
Add(scene.gameObject, "XiaoZiTurnEnd").transform.position = new Vector3(600, 0, 0);

Tutorial tutorial = Add(scene.gameObject, "Tutorial").AddComponent<Tutorial>();
// Five steps, named Step1 to Step5, all created hidden.
tutorial.steps = new GameObject[5];
for (int i = 0; i < tutorial.steps.Length; i++)
{
    tutorial.steps[i] = Add(tutorial.gameObject, "Step" + (i + 1), false);
}
tutorial.hand = Add(tutorial.gameObject, "Hand", false);
tutorial.end1 = Add(tutorial.gameObject, "HandEnd").transform;

GameUrlGrounp games = new GameUrlGrounp { games = new List<GameUrl>() };
foreach (string game in new[] { "escape-room", "dress-up" })
{
    games.games.Add(new GameUrl { sprite = new Sprite { name = game }, url = "https://example.com/" + game });
}
UIGameManager manager = Add(root, "UIGameManager").AddComponent<UIGameManager>();
manager.currentLevel = 1;
manager.scene = scene;
manager.failedPanel = Add(root, "Failed", false);
Failed failed = manager.failedPanel.AddComponent<Failed>();
failed.game = games;
failed.image = failed.GetComponent<Image>();
manager.successPanel = Add(root, "Success", false);
Success success = manager.successPanel.AddComponent<Success>();
success.game = games;
success.image = success.GetComponent<Image>();
ItemPack pack = Add(root, "ItemPack").AddComponent<ItemPack>();
pack.grids = new ItemGrid[3];
for (int i = 0; i < pack.grids.Length; i++)
{
    pack.grids[i] = Add(pack.gameObject, "Grid" + i).AddComponent<ItemGrid>();
}

// Names of the objects last seen active in the hierarchy. The diff is keyed by name, so two
// objects sharing a name would hide each other's changes.
HashSet<string> shown = new HashSet<string>();
void Step(string step, Action act, float seconds = 0)
{
    act();
    // The steps that start timed effects pass 1 or 2 seconds; the others pass 0.
    PlayerLoop.Run(seconds);
    string changes = "";
    Visit(root.transform);
    void Visit(Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            // A mismatch means the object changed since the last step. If Add fails, the name was
            // already in the set, so the object has just been hidden and its name is removed.
            if (child.activeInHierarchy != shown.Contains(child.name))
            {
                changes += (child.activeInHierarchy ? " +" : " -") + child.name;
                if (!shown.Add(child.name))
                {
                    shown.Remove(child.name);
                }
            }
            // Children are visited after their parent is checked, so a parent prints before its
            // children. Inactive subtrees are still walked, so "+WindowsOpen +Card" can appear
            // together.
            Visit(child.transform);
        }
    }
    // One id per grid, with -1 for an empty grid, so the first line ends with [pack -1,-1,-1].
    string items = string.Join(",", Array.ConvertAll(pack.grids, grid => grid.GetItem().id));
    // The step's name is left-aligned in 28 characters so the changes line up in a column.
    Console.WriteLine("{0,-28}{1}   [pack {2}]", step, changes, items);
}

Step("the level starts", () => root.SetActive(true));
Step("tap the window", window.Action);
Step("tap the card", cardTap.Action2, 1);
Step("tap on to the next step", tutorial.Next);
// DropOn does nothing unless isGameStart is true and grid 0 holds an item.
Step("drop the card on XiaoFen", () => pack.grids[0].DropOn(xiaoFen), 2);
// GetInt gives 0 while the key was never set.
Console.WriteLine("TAWTutorial saved: " + PlayerPrefs.GetInt("TAWTutorial"));
// Both calls run in one step, so their changes print on one line.
Step("finish the tutorial", () =>
{
    tutorial.Action();
    tutorial.HidePanel();
});
// The sprites were named after their games, so this prints which game the panel promotes.
Console.WriteLine("promoted game shown: " + success.image.sprite.name);
Step("tap the Success button", success.OnBtn);
