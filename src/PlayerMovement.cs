/*
 * Flips the player's gravity and orientation and adjusts speed around each flip. Turning upside
 * down rotates the player, inverts gravity and doubles speed, and a coroutine restores normal
 * speed two seconds later. Righting the player restores rotation, gravity and speed at once. After
 * a death, a delayed reset restores upright rotation, normal gravity and normal speed after one
 * second, without changing isUpsideDown.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;
using TMPro;

public class PlayerMovement : MonoBehaviour
{
    public float speed = 5f;
    public float normalSpeed = 5f;
    public float normalGravity = 1f;
    public float GravitychangeCooldown = 2f;
    public bool isUpsideDown = false;
    IEnumerator slowdown;

    public void RotatePlayer(bool upsideDown)
    {
        isUpsideDown = upsideDown;

        if(isUpsideDown)
        {
            transform.rotation = Quaternion.Euler(0f, 0f, -180f);
            GetComponent<Rigidbody2D>().gravityScale= -1;
            // With normalSpeed 5 this gives 10 until Slowdown runs.
            speed = normalSpeed *2;
            if (slowdown != null) StopCoroutine(slowdown);
            slowdown = Slowdown();
            StartCoroutine(slowdown);

        }
        else
        {
            transform.rotation = Quaternion.identity;
            GetComponent<Rigidbody2D>().gravityScale = 1;
            speed = normalSpeed;
        }
    }

    IEnumerator Slowdown()
    {
        yield return new WaitForSeconds(2);
        speed = normalSpeed;
    }

        public void DeathGravityReturn()
    {
        StartCoroutine(GravityReturn());
    }

    IEnumerator GravityReturn()
    {
        yield return new WaitForSeconds(1);
        transform.rotation = Quaternion.identity;
        GetComponent<Rigidbody2D>().gravityScale = 1;
        speed = normalSpeed;
    }
}
