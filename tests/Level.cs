using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's loop and the singletons are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a level as its scene file would: the manager with its Failed and Success panels, the
/// item pack, and named objects (each an Image with a CanvasGroup) under the level's root, built
/// inactive and then started. Disposing destroys it all and gives back the console.
/// </summary>
sealed class Level : IDisposable
{
    public readonly GameObject root = new GameObject("Level");
    public readonly GameScene scene;
    public readonly UIGameManager manager;
    public readonly ItemPack pack;
    public readonly GameUrlGrounp games = new GameUrlGrounp { games = new List<GameUrl>() };
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    /// <summary>active and inactive: names of the level's objects, space separated.</summary>
    public Level(int number, string active = "", string inactive = "")
    {
        root.SetActive(false);
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        scene = Child(root, "Scene").AddComponent<GameScene>();
        foreach (string name in active.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Obj(name);
        }
        foreach (string name in inactive.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Obj(name).SetActive(false);
        }
        for (int i = 0; i < 2; i++)
        {
            games.games.Add(new GameUrl { sprite = new Sprite(), url = "https://example.com/game" + i });
        }
        manager = Child(root, "UIGameManager").AddComponent<UIGameManager>();
        manager.currentLevel = number;
        manager.scene = scene;
        Failed failed = Panel("Failed").AddComponent<Failed>();
        failed.game = games;
        failed.image = failed.GetComponent<Image>();
        manager.failedPanel = failed.gameObject;
        Success success = Panel("Success").AddComponent<Success>();
        success.game = games;
        success.image = success.GetComponent<Image>();
        manager.successPanel = success.gameObject;
        pack = Child(root, "ItemPack").AddComponent<ItemPack>();
        pack.grids = new ItemGrid[4];
        for (int i = 0; i < pack.grids.Length; i++)
        {
            pack.grids[i] = Child(pack.gameObject, "Grid" + i).AddComponent<ItemGrid>();
        }
    }

    public string Output
    {
        get { return output.ToString(); }
    }

    public bool Won
    {
        get { return manager.successPanel.activeSelf; }
    }

    public bool Lost
    {
        get { return manager.failedPanel.activeSelf; }
    }

    /// <summary>Wakes the level and plays its first frame.</summary>
    public Level Start()
    {
        root.SetActive(true);
        PlayerLoop.Run(0);
        return this;
    }

    public void Run(float seconds)
    {
        PlayerLoop.Run(seconds);
    }

    /// <summary>The level object of that name, made active where it is not there yet.</summary>
    public GameObject Obj(string name)
    {
        for (int i = 0; i < scene.transform.childCount; i++)
        {
            if (scene.transform.GetChild(i).name == name)
            {
                return scene.transform.GetChild(i).gameObject;
            }
        }
        return Child(scene.gameObject, name);
    }

    public bool On(string name)
    {
        return Obj(name).activeSelf;
    }

    public T Add<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    public Prop AddProp(string name, int id, PropType type = PropType.PICK)
    {
        Prop prop = Add<Prop>(name);
        prop.id = id;
        prop.propType = type;
        return prop;
    }

    /// <summary>Puts items in the pack the way a picked-up prop goes in.</summary>
    public void Give(params int[] ids)
    {
        foreach (int id in ids)
        {
            Prop prop = Child(root, "Picked").AddComponent<Prop>();
            prop.id = id;
            pack.PutIn(prop);
        }
    }

    /// <summary>Drags the item with that id from the pack onto the named object's prop.</summary>
    public void Drop(int id, string name)
    {
        ItemGrid grid = Array.Find(pack.grids, g => g.GetItem().id == id);
        if (grid == null)
        {
            Give(id);
            grid = Array.Find(pack.grids, g => g.GetItem().id == id);
        }
        grid.DropOn(Obj(name).GetComponent<BaseProp>());
    }

    public bool Holds(int id)
    {
        return Array.Exists(pack.grids, g => g.GetItem().id == id);
    }

    private GameObject Panel(string name)
    {
        GameObject panel = Child(root, name);
        panel.SetActive(false);
        return panel;
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.AddComponent<Image>();
        child.AddComponent<CanvasGroup>();
        return child;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(root);
        Console.SetOut(console);
    }
}
