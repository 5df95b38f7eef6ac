/*
 * Holds a camera's smoothing speed and its minimum and maximum position bounds.
 */
using UnityEngine;

public class CamController : MonoBehaviour
{
    public float smoothSpeed;
    public Vector3 minPos;
    public Vector3 maxPos;
}
