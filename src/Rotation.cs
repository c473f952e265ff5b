/*
 * Spins the object about one of its local axes at a steady rate once a start delay has passed.
 * Start waits delay seconds and then sets isReady, which Update checks every frame before
 * rotating.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rotation : MonoBehaviour
{
    // 回転方向
    [SerializeField]
    private Direction direction;
    // 回転速度
    [SerializeField]
    private float speed = 1f;
    // 逆回転にする
    [SerializeField]
    private bool reverse;
    // 遅延時間
    [SerializeField]
    private float delay;
    // 回転できるかどうか
    private bool isReady;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the wait does not block other code.
    /// </summary>
    private IEnumerator Start()
    {
        yield return new WaitForSeconds(delay);
        isReady = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (!isReady) return;

        if (!reverse)
        {
            // A Direction value not matched below leaves the object unrotated.
            if (direction == Direction.Forward)
            {
                // Rotate takes Euler degrees in local space, so speed is in degrees per second; at
                // speed 90 and a 0.02 s frame this turns 1.8 degrees.
                transform.Rotate(Vector3.forward * Time.deltaTime * speed);
            }
            else if (direction == Direction.Up)
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
            }
            else if (direction == Direction.Right)
            {
                transform.Rotate(Vector3.right * Time.deltaTime * speed);
            }
        }
        else if (reverse)
        {
            // Negating the axis spins the opposite way at the same rate.
            if (direction == Direction.Forward)
            {
                transform.Rotate(-Vector3.forward * Time.deltaTime * speed);
            }
            else if (direction == Direction.Up)
            {
                transform.Rotate(-Vector3.up * Time.deltaTime * speed);
            }
            else if (direction == Direction.Right)
            {
                transform.Rotate(-Vector3.right * Time.deltaTime * speed);
            }
        }
    }
}
