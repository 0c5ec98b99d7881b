using UnityEngine;
/// <summary>
/// Stored by number in serialized fields; append new members rather than inserting.
/// </summary>
public enum PropType
{
    PICK,//可捡起
    NOTPICK,//不可捡起
    NEEDPICK,//需捡起
}
