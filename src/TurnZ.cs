/*
 * Spins this object about the world forward axis at Rotate degrees per second.
 */
using UnityEngine;

public class TurnZ : MonoBehaviour
{
    public float Rotate;
    void Update()
    {
        transform.Rotate(Vector3.forward * Rotate * Time.deltaTime, Space.World);
    }
}
