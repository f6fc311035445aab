/*
 * When the player enters, this starts the second boss fight. It freezes the door's physics and
 * resets its rotation, enables BOSS_2 and the camera script, and shows the collider and UI
 * objects.
 */
using UnityEngine;

public class BOSS_TRIGGER_START_2 : MonoBehaviour
{
    public BOSS_2 Boss;
    public GameObject Colider;
    public GameObject UI;
    public Rigidbody2D Door;
    public MonoBehaviour CamScript;

    private void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            Door.isKinematic = true;
            Door.simulated = false;
            Boss.enabled = true;
            Door.transform.eulerAngles = new Vector3(0, 0, 0);
            CamScript.enabled = true;
            Colider.SetActive(true);
            UI.SetActive(true);
        }
    }
}
