using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A promoted game: its picture and where its button leads.
/// </summary>
[Serializable]
public class GameUrl
{
    public Sprite sprite;
    public string url;
}

public class GameUrlGrounp : ScriptableObject
{
    public List<GameUrl> games;
}
