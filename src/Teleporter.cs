/*
 * Holds a teleporter's cooldown duration, which is two seconds by default.
 */
using UnityEngine;
using TMPro;

public class Teleporter : MonoBehaviour
{
    public float cooldownDuration = 2f;
}
