/*
 * Holds a single camera position value that is set in the inspector.
 */
using UnityEngine;

public class Camtrigger : MonoBehaviour
{
    public Vector3 newCamPos;
}
