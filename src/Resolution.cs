/*
 * Builds a list of resolutions from resolutions.ini, keeping entries no wider than the stored
 * display width, and drives a slider over it. The slider value is 1-based and saved as the float
 * res; fullscreen is saved as FulS. Start restores and applies both. Vol records a change for
 * Update to apply.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class Resolution : MonoBehaviour
{
    public List<string> ResL;
    public Slider sl;
    public Text txt;
    public Toggle tgl;
    public bool FulScr;
    bool Changed;

    public bool of;
    int b;
    void Start()
    {
        GetResInFile();
        // Slider values run from 1 to Count while list indices run from 0 to Count - 1, hence the
        // - 1 in Vol and SetRes.
        sl.maxValue = ResL.Count;
        b = (int)PlayerPrefs.GetFloat("res");
        // A stored res of 0 means no saved choice, so the last entry is selected and fullscreen is
        // turned on.
        if (PlayerPrefs.GetFloat("res") != 0)
        {
            sl.value = b;
        }
        else
        {
            sl.value = sl.maxValue;
            PlayerPrefs.SetInt("FulS", 1);
        }
        if (PlayerPrefs.GetInt("FulS") == 1)
        {
            FulScr = true;
            tgl.isOn = true;
        }
        else
        {
            FulScr = false;
            tgl.isOn = false;
        }
        SetRes();
    }
    /// <summary>
    /// Applies a pending change only while "of" is set. Changed marks a change since the last
    /// apply.
    /// </summary>
    private void Update()
    {
        if(of == true & Changed == true)
        { SetRes();
            Changed = false;
        }
    }
    /// <summary>
    /// Slider or toggle callback. Passing -1 keeps the current index and only refreshes the label
    /// and the fullscreen state.
    /// </summary>
    public void Vol(int b)
    {
        Changed = true;
        FulScr = tgl.isOn;
        if(b != -1)
        {
            this.b = (int)sl.value - 1;
        }
        txt.text = ResL[this.b];
    }

    public void SetRes()
    {
        if (FulScr == true)
        {
            PlayerPrefs.SetInt("FulS", 1);
        }
        else
        {
            PlayerPrefs.SetInt("FulS", 0);
        }
        int s = (int)sl.value;
        b = s - 1;
        PlayerPrefs.SetFloat("res", s);
        // Each entry has the form WIDTHxHEIGHT; for example, 1280x720 splits at x into 1280 and
        // 720.
        int seppos = ResL[b].IndexOf("x");
        int WH = int.Parse(ResL[b].Substring(0, seppos));
        int HH = int.Parse(ResL[b].Substring(seppos + 1));
        Screen.SetResolution(WH, HH, FulScr);
    }

    public void GetResInFile()
    {
        int crw = 0;
        // The display width seen on first run is stored as MaxResStart and reused on every later
        // run.
        if (PlayerPrefs.GetInt("MaxResStart") == 0)
        {
            crw = Screen.currentResolution.width;
            PlayerPrefs.SetInt("MaxResStart", Screen.currentResolution.width);
        }
        else
        {
            crw = PlayerPrefs.GetInt("MaxResStart");
        }
        // Read from a relative path. Each line must contain x; for example, 1920x1080 is kept when
        // crw is at least 1920.
        string[] linesitems = File.ReadAllLines("resolutions.ini");
        foreach (string lineitem in linesitems)
        {
            int seppos = lineitem.IndexOf("x");
            int WH = int.Parse(lineitem.Substring(0, seppos));
            if(crw >= WH)
            {
                ResL.Add(lineitem);
            }
        }
    }
}
