/*
 * A room trigger. When the player enters, each listed NPC gets PersRoom(OnOff) and PlayerOn takes
 * OnOff. While PlayerOn is true, a click with AMMO_UI.P above 0 sets Gun on every listed NPC.
 */
using System.Collections.Generic;
using UnityEngine;

public class Триггер_комната : MonoBehaviour
{
    public List<NPC> NPC;
    public bool OnOff;
    private bool PlayerOn;
    void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            for (int i = 0; i < NPC.Count; i++)
            {
                NPC[i].PersRoom(OnOff);
                // PlayerOn is assigned inside the loop, so an empty NPC list leaves it unchanged.
                PlayerOn = OnOff;
            }
        }
    }
    void Update()
    {
        if(PlayerOn == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (FindObjectOfType<AMMO_UI>().P > 0)
                {
                    for (int i = 0; i < NPC.Count; i++)
                    {
                        NPC[i].Gun = true;
                    }
                }
            }
        }

    }
}
