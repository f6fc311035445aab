/*
 * When the player enters, this shows the escape UI and deactivates the player's object.
 */
using UnityEngine;

public class Boss_trigger : MonoBehaviour
{
    public GameObject UI_ESCAPE;

    private void OnTriggerEnter2D(Collider2D Col)
    {
        if(Col.tag=="Player")
        {
            UI_ESCAPE.SetActive(true);
            Col.gameObject.SetActive(false);
        }
    }
}
