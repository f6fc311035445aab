/*
 * Tracks blue bonuses. Pressing E spends one to set time scale to 0.5 for 220 physics steps and
 * plays the camera bonus animation. PlusBonus adds one only when X is 1. Start sets time scale
 * back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_BONUS : MonoBehaviour
{
    public Text BlueText;
    public int Blue;
    int TimeBlue;
    void Start()
    {
        Time.timeScale = 1;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && Blue > 0)
        {
            Blue -= 1;
            TimeBlue = 220;
            Time.timeScale = 0.5f;
            Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_BlueBonus");
            BlueText.text = Blue.ToString();
        }
    }
    private void FixedUpdate()
    {
        TimeBlue -= 1;
        if (TimeBlue == 0)
        {
            Time.timeScale = 1;
        }
    }
    public void PlusBonus(int X)
    {
        if (X == 1)
        {
            Blue += 1;
        }
        BlueText.text = Blue.ToString();
    }
}
