/*
 * When the player enters, this starts the first boss fight. It stops the door's physics and resets
 * its rotation, switches BOSS_1 on, enables the old-movie camera filter, and shows the collider
 * and UI.
 */
using UnityEngine;

public class Boss_trigger_start : MonoBehaviour
{
    public BOSS_1 Boss;
    public GameObject Colider;
    public GameObject UI;
    public Rigidbody2D Door;
    public CameraFilterPack_TV_Old_Movie CamScript;

    private void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            Door.isKinematic = true;
            Door.simulated = false;
            Boss.ON = true;
            Door.transform.eulerAngles = new Vector3(0,0,0);
            CamScript.enabled = true;
            Colider.SetActive(true);
            UI.SetActive(true);
        }
    }
}
