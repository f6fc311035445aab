/*
 * Syncs one volume slider with PlayerPrefs, using Audio_Fone when FoneMusic is set and
 * Audio_Effects otherwise. On first run both default to 0.5 and START_AUDIO records that. SetVol
 * is the slider callback that saves the value.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Audio : MonoBehaviour
{
    public bool FoneMusic;
    Slider Sl;
    void Start()
    {
        if (PlayerPrefs.GetInt("START_AUDIO") == 0)
        {
            PlayerPrefs.SetFloat("Audio_Fone", 0.5f);
            PlayerPrefs.SetFloat("Audio_Effects", 0.5f);
            PlayerPrefs.SetInt("START_AUDIO", 1);
        }
        Sl = GetComponent<Slider>();
        if (FoneMusic == true)
        {
            Sl.value = PlayerPrefs.GetFloat("Audio_Fone");
        }
        if (FoneMusic == false)
        {
            Sl.value = PlayerPrefs.GetFloat("Audio_Effects");
        }
    }
    public void SetVol()
    {
        if (FoneMusic == true)
        {
            PlayerPrefs.SetFloat("Audio_Fone", Sl.value);
        }
        else {
            PlayerPrefs.SetFloat("Audio_Effects", Sl.value);
        }
    }
}
