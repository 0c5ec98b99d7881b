/*
 * An asset of achievements, each pairing an id with its sprite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AchievementData
{
    public int id;
    public Sprite sprite;
}

public class AchievementGrounp : ScriptableObject
{
    public List<AchievementData> achievementGrounps;
}
