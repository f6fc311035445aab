/*
 * Kill streak tracker. Each Kill within 200 physics steps of the last one extends the streak,
 * shows one banner and awards bonus XP through UI_XP. When the timer runs out, the streak and
 * banners reset.
 */
using UnityEngine;

public class UI_kills : MonoBehaviour
{
    public int kills;
    public GameObject Doublekill;
    public GameObject Tripplekill;
    public GameObject Utrakill;
    public GameObject Rampage;

    public int tt;
    public void Kill()
    {
        Doublekill.SetActive(false);
        Tripplekill.SetActive(false);
        Utrakill.SetActive(false);
        Rampage.SetActive(false);
        kills += 1;
        tt = 200;
        // Bonus by streak length: 2 gives 50, 3 gives 100, 4 gives 200 and 5 gives 500. Beyond 5
        // it is 100 per kill, so 7 gives 700, and a single kill gives none.
        if(kills == 2)
        {
            Doublekill.SetActive(true);
            FindObjectOfType<UI_XP>().PlusXp(50);
        }
        if (kills == 3)
        {
            Tripplekill.SetActive(true);
            FindObjectOfType<UI_XP>().PlusXp(100);
        }
        if (kills == 4)
        {
            Utrakill.SetActive(true);
            FindObjectOfType<UI_XP>().PlusXp(200);
        }
        if (kills == 5)
        {
            Rampage.SetActive(true);
            FindObjectOfType<UI_XP>().PlusXp(500);
        }
        if (kills > 5)
        {
            Rampage.SetActive(true);
            FindObjectOfType<UI_XP>().PlusXp(100 * kills);
        }
    }
    private void FixedUpdate()
    {
        tt -= 1;
        // tt keeps falling past zero, so the reset happens only once per streak.
        if(tt == 0)
        {
            kills = 0;
            Doublekill.SetActive(false);
            Tripplekill.SetActive(false);
            Utrakill.SetActive(false);
            Rampage.SetActive(false);
        }
    }
}
