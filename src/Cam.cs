/*
 * Makes this object follow the Player-tagged object, keeping the offset between them measured at
 * Awake.
 */
using UnityEngine;

public class Cam : MonoBehaviour
{
    Transform Player;
    Vector3 Offset;
    void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Offset = transform.position - Player.position;
        
    }

    void LateUpdate()
    {
        transform.position = Player.position + Offset;
    }
}
