/*
 * On start, reports to the scene's BLOCKS: intact blocks call StartBlocks and destroyed ones call
 * SetBlocks.
 */
using UnityEngine;

public class Блок : MonoBehaviour
{
    public bool Destroed;
    void Start()
    {
        if(Destroed == false)
        {
            FindObjectOfType<BLOCKS>().StartBlocks();
        }
        if (Destroed == true)
        {
            FindObjectOfType<BLOCKS>().SetBlocks();
        }
    }
}
