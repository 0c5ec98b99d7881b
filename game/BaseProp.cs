using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every prop script. PlayAction runs when an item is dropped on the prop; the
/// ConstainId calls in it pick what the item held in UIGameManager's current grid does.
/// </summary>
public class BaseProp : MonoBehaviour
{
    private readonly List<int> usedIds = new List<int>();
    private bool isOver;

    protected virtual void Start()
    {
    }

    public virtual void PlayAction()
    {
    }

    /// <summary>
    /// The object of that name in the current level, active or not.
    /// </summary>
    public GameObject GetObj(string name)
    {
        return Find(UIGameManager.Instance.scene.transform, name);
    }

    private static GameObject Find(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            GameObject found = child.name == name ? child.gameObject : Find(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public void OpenObj(string name)
    {
        GetObj(name).SetActive(true);
    }

    public void CloseObj(string name)
    {
        GetObj(name).SetActive(false);
    }

    public void GameOver(string name = null)
    {
        UIGameManager.Instance.GameOver(name);
    }

    public void GameCompelete(string name = null)
    {
        UIGameManager.Instance.GameCompelete(name);
    }

    /// <summary>
    /// Runs the action the first time the item with this id reaches this prop.
    /// </summary>
    public void ConstainIdOnce(int id, Action action)
    {
        if (IsHeld(id) && !usedIds.Contains(id))
        {
            usedIds.Add(id);
            action();
        }
    }

    /// <summary>
    /// Runs the action, and after it this prop reacts to no further item.
    /// </summary>
    public void ConstainIdOver(int id, Action action)
    {
        if (IsHeld(id))
        {
            isOver = true;
            action();
        }
    }

    /// <summary>
    /// Runs the action each time the item with this id reaches this prop.
    /// </summary>
    public void ConstainIdRepeat(int id, Action action)
    {
        if (IsHeld(id))
        {
            action();
        }
    }

    private bool IsHeld(int id)
    {
        ItemGrid grid = UIGameManager.Instance.currentItemGrid;
        return !isOver && grid != null && grid.GetItem().id == id;
    }

    /// <summary>
    /// Uses the item up: the current grid is emptied.
    /// </summary>
    public void TakeAway()
    {
        UIGameManager.Instance.currentItemGrid.GetItem().id = -1;
    }
}
