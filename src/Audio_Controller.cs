/*
 * Sets the attached AudioSource's volume from a saved preference, using the background-music key
 * when FoneMusic is true and the effects key otherwise. With FixedUpdateCheck on, it re-reads that
 * preference every physics step, so later changes take effect while playing.
 */
using UnityEngine;

public class Audio_Controller : MonoBehaviour
{
    AudioSource AS;
    public bool FoneMusic;
    public bool FixedUpdateCheck = false;
	// Use this for initialization
	void Start ()
    {
        AS = GetComponent<AudioSource>();
  
        if (FoneMusic == true)
        {
            AS.volume = PlayerPrefs.GetFloat("Audio_Fone");
        }
        if (FoneMusic == false)
        {
            AS.volume = PlayerPrefs.GetFloat("Audio_Effects");
        }
    }
	
	void FixedUpdate ()
    {
        if(FixedUpdateCheck==true)
        {
            if (FoneMusic == true)
            {
                AS.volume = PlayerPrefs.GetFloat("Audio_Fone");
            }
            if (FoneMusic == false)
            {
                AS.volume = PlayerPrefs.GetFloat("Audio_Effects");
            }
        }
        	
	}
}
