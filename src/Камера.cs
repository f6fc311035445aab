/*
 * Makes the camera follow the player, pulled toward the midpoint between the player and the mouse
 * cursor, with mouse-wheel zoom; XpCam is resized in step with the main camera. Персонаж.Dead sets
 * Pers to the corpse and Dead to true, after which zoom input stops, the view slowly widens toward
 * 15 and the death animations play.
 */
using UnityEngine;


public class Камера : MonoBehaviour
{
    public Camera XpCam;
    public Transform Pers;
    public bool Dead;
    /// <summary>
    /// Target orthographic size, clamped to 4..8 in Update; both cameras move 0.3 per frame toward
    /// it instead of jumping.
    /// </summary>
    float Zoom = 8;
   
    void Start()
    {
        Pers = GameObject.FindGameObjectWithTag("Player").transform;
    }


    void Update()
    {
        if(Dead == false)
        {
            // One wheel notch up (delta 1) lowers the target by 0.5, zooming in.
            Zoom += -Input.mouseScrollDelta.y / 2;
            if (Zoom <4)
            {
                Zoom = 4;
            }
            if (Zoom > 8)
            {
                Zoom = 8;
            }
            if (Camera.main.orthographicSize < Zoom)
            {
                Camera.main.orthographicSize += 0.3f;
                XpCam.orthographicSize += 0.3f;
            }
            if (Camera.main.orthographicSize > Zoom)
            {
                // Sizes above 9, such as the up to 15 reached while dead, shrink by an extra 2 per
                // frame so the view comes back quickly.
                if(Camera.main.orthographicSize > 9)
                {
                    Camera.main.orthographicSize -= 2;
                    XpCam.orthographicSize -= 2;
                }
                Camera.main.orthographicSize -= 0.3f;
                XpCam.orthographicSize -= 0.3f;
            }
        }
        else
        {
            if (Camera.main.orthographicSize < 15)
            {
                Camera.main.orthographicSize += 0.01f;
                XpCam.orthographicSize += 0.01f;
            }
            GetComponent<Animator>().Play("Cam_dead");
            GetComponent<Animator>().Play("Cam_dead_");
        }
    }
    void FixedUpdate()
    {
        if (Dead == false)
        {
            if (PlayerPrefs.GetInt("Pause") == 0)
            {
                // The aim point is halfway between player and cursor in world space, with z kept
                // at the camera's own depth. The second Lerp pulls back toward the player, so the
                // camera settles between the two targets.
                Vector3 MouseAim = new Vector3((Pers.position.x + Camera.main.ScreenToWorldPoint(Input.mousePosition).x) / 2, (Pers.position.y + Camera.main.ScreenToWorldPoint(Input.mousePosition).y) / 2, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, MouseAim, Time.deltaTime * 15);
                transform.position = Vector3.Lerp(transform.position, new Vector3(Pers.position.x, Pers.position.y, transform.position.z), Time.deltaTime * 10);
            }
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(Pers.position.x, Pers.position.y, transform.position.z), Time.deltaTime * 4);
        }
    }
}
