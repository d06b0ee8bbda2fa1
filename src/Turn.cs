/*
 * Spins this object about the world up axis at Rotate degrees per second.
 */
using UnityEngine;

public class Turn : MonoBehaviour
{
    public float Rotate = 5f;
    void Update()
    {
        transform.Rotate(Vector3.up * Rotate * Time.deltaTime, Space.World);
    }
}
