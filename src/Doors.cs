/*
 * Gives a door's destination as the transform of its first child.
 */
using UnityEngine;

public class Doors : MonoBehaviour
{
    public Transform getDestination()
    {
        return transform.GetChild(0);
    }
}
