using UnityEngine;

public class TurnObject : MonoBehaviour
{
    public float Rotate; 
    // Update is called once per frame
    void Update()
    {
        // Rotate is in degrees per second about world up, so the spin speed does not depend on
        // frame rate.
        transform.Rotate(Vector3.up * Rotate * Time.deltaTime, Space.World);
    }
}
