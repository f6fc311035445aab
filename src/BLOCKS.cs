/*
 * Each StartBlocks call adds one to the total and each SetBlocks call adds one to the activated
 * count. Once the two counts are equal, every physics step activates Escape, which includes the
 * case where both are still zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class BLOCKS : MonoBehaviour
{
    public int Blocks_ON;
    public int Blocks_ALL;
    public GameObject Escape;
    public Text Stat;

    public void SetBlocks()
    {
        Blocks_ON++;
        Stat.text = Blocks_ON.ToString() + " / " + Blocks_ALL.ToString();
    }

    public void StartBlocks()
    {
        Blocks_ALL++;
        Stat.text = Blocks_ON.ToString() + " / " + Blocks_ALL.ToString();
    }

    void FixedUpdate ()
    {
        if(Blocks_ON==Blocks_ALL)
        {
            Escape.SetActive(true);
        }
	}
}
