/*
 * Holds the rotation speed setting for a laser.
 */
using UnityEngine;

public class SpinningLaser : MonoBehaviour
{
    public float rotationSpeed;
}
