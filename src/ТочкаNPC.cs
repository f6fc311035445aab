/*
 * A waypoint trigger: each NPC entering it advances its St index by one, wrapping to 0 after
 * StMax; with StMax 3 it goes 0, 1, 2, 3, 0.
 */
using UnityEngine;

public class ТочкаNPC : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "NPC")
        {
            if(Col.GetComponent<NPC>().St != Col.GetComponent<NPC>().StMax)
            {
                Col.GetComponent<NPC>().St++;
            }
            else
            {
                Col.GetComponent<NPC>().St = 0;
            }
        }
    }
}
