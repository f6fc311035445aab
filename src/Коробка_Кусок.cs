/*
 * Gives each spawned piece one random push at start, with each force axis drawn from -100 to 100.
 */
using UnityEngine;

public class Коробка_Кусок : MonoBehaviour
{
    public Vector2 StartForce;
    void Start()
    {
        GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.RandomRange(-100, 100), Random.RandomRange(-100, 100)));
    }
}
