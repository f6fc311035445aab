/*
 * Moves the attached 2D body's centre of mass to its local origin before the first frame, so
 * physics turns it around that point.
 */
using UnityEngine;

public class Дверь : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Rigidbody2D>().centerOfMass = new Vector2(0f, 0f);
    }
}
