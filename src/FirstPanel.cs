/*
 * Holds only two GameObject references set in the Inspector and has no behaviour.
 */
using UnityEngine;

public class FirstPanel : MonoBehaviour
{

    public GameObject yu1;

    public GameObject yu2;
}
