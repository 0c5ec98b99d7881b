/*
 * Holds two scene objects that are assigned in the Inspector; it has no behaviour.
 */
using UnityEngine;

public class Over : MonoBehaviour
{
    public GameObject end1;
    public GameObject end2;
}
