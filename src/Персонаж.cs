/*
 * Player controller. Each frame it sets the Rigidbody2D velocity from WASD, plays the walk or idle
 * animation, turns the legs Nogi toward the movement direction and turns Body toward the mouse. It
 * also freezes the body while the Pause menu is open. Dead spawns a corpse, hands it to the camera
 * as its new target, shows the death UI and destroys the player.
 */
using UnityEngine;

public class Персонаж : MonoBehaviour
{
    public GameObject Dead_UI;
    public GameObject Dead_Pref;
    public Animator Anim;
    public Rigidbody2D Ridg2D;
    public Transform Body;
    public Transform Nogi;
    public float speed;

    /// <summary>
    /// While true, Dead does nothing.
    /// </summary>
    public bool OffDead;

    public void Dead()
    {
        if (OffDead == false)
        {
            GameObject Deads = Instantiate(Dead_Pref, transform.position, transform.rotation);
            // The corpse is pushed opposite the player's facing (transform.up).
            Deads.GetComponent<Rigidbody2D>().AddForce((transform.up)  * -1500);
            Camera.main.GetComponent<Камера>().Pers = Deads.transform;
            Camera.main.GetComponent<Камера>().Dead = true;
            Dead_UI.SetActive(true);
            Destroy(gameObject);
        }
    }
    void Update()
    {
        // The animation is chosen from the velocity left over from the previous frame, before this
        // frame's input is applied.
        if(Ridg2D.velocity.x != 0 || Ridg2D.velocity.y != 0)
        {
            Anim.Play("Персонаж_движение");
        }
        if (Ridg2D.velocity.x == 0 && Ridg2D.velocity.y == 0)
        {
            Anim.Play("Персонаж_стойка");
        }

        // Later keys overwrite earlier ones on the same axis, so holding A and D moves right and
        // holding W and S moves down.
        if (Input.GetKey(KeyCode.A))
        {
            Ridg2D.velocity = new Vector2(-speed, Ridg2D.velocity.y);
        }
        if (Input.GetKey(KeyCode.D))
        {
            Ridg2D.velocity = new Vector2(speed, Ridg2D.velocity.y);
        }
        if (Input.GetKey(KeyCode.W))
        {
            Ridg2D.velocity = new Vector2(Ridg2D.velocity.x, speed);
        }
        if (Input.GetKey(KeyCode.S))
        {
            Ridg2D.velocity = new Vector2(Ridg2D.velocity.x, -speed);
        }

        // An axis with no key held stops at once; there is no acceleration or sliding.
        if(!Input.GetKey(KeyCode.W) && !Input.GetKey(KeyCode.S))
        {
            Ridg2D.velocity = new Vector2(Ridg2D.velocity.x, 0);
        }
        if (!Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.D))
        {
            Ridg2D.velocity = new Vector2(0, Ridg2D.velocity.y);
        }


        // Exact equality works because each axis was just assigned -speed, 0 or speed. For
        // example, D and W held give (speed, speed), which selects the -45° leg angle.
        if(Ridg2D.velocity.x == speed && Ridg2D.velocity.y == 0)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, 90f);
        }
        if (Ridg2D.velocity.x == -speed && Ridg2D.velocity.y == 0)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, -90f);
        }
        if (Ridg2D.velocity.x == 0 && Ridg2D.velocity.y == speed)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, 0f);
        }
        if (Ridg2D.velocity.x == 0 && Ridg2D.velocity.y == -speed)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, 180f);
        }

        if (Ridg2D.velocity.x == speed && Ridg2D.velocity.y == speed)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, -45f);
        }
        if (Ridg2D.velocity.x == -speed && Ridg2D.velocity.y == speed)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, 45f);
        }
        if (Ridg2D.velocity.x == speed && Ridg2D.velocity.y == -speed)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, 225f);
        }
        if (Ridg2D.velocity.x == -speed && Ridg2D.velocity.y == -speed)
        {
            Nogi.localEulerAngles = new Vector3(0f, 0f, 135f);
        }

        if (PlayerPrefs.GetInt("Pause") == 0) {
            Vector3 LookDir = Input.mousePosition;
            LookDir.z = 0.4971769f;
            // The cursor and the player are compared in screen pixels. A cursor straight above the
            // player gives Atan2 = 90°, so Body ends at 1.5°.
            Vector3 objectPos = Camera.main.WorldToScreenPoint(transform.position);
            LookDir.x = LookDir.x - objectPos.x;
            LookDir.y = LookDir.y - objectPos.y;
            float angles = Mathf.Atan2(LookDir.y, LookDir.x) * Mathf.Rad2Deg;
            Body.rotation = Quaternion.Euler(new Vector3(0f, 0f, angles - 88.5f));
        }

        // Pause is looked up every frame. While it is open, the body turns kinematic with zero
        // velocity, so it stays put even though the key handling above ran this frame.
        if (FindObjectOfType<Pause>().Open == true)
        {
            Ridg2D.isKinematic = true;
            Ridg2D.velocity = new Vector2(0, 0);
        }
        if (FindObjectOfType<Pause>().Open == false)
        {
            Ridg2D.isKinematic = false;
        }
    }
}
