using UnityEngine;

public class Bonus : MonoBehaviour
{
    public int BonusID;

    /// <summary>
    /// Stay fires every physics step while the player overlaps the bonus.
    /// </summary>
    private void OnTriggerStay2D(Collider2D Col)
    {
        if(Col.tag=="Player")
        {
            // Destroy takes effect at the end of the frame, so PlusBonus below still runs; switching
            // the object off first keeps later physics steps of the frame from granting it again.
            gameObject.SetActive(false);
            Destroy(gameObject);
            FindObjectOfType<UI_BONUS>().PlusBonus(BonusID);
        }
    }
}
