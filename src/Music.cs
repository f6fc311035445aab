/*
 * Plays one clip chosen at random from Clips on this object's AudioSource; the integer range
 * excludes Clips.Count, so r is a valid index.
 */
using System.Collections.Generic;
using UnityEngine;

public class Music : MonoBehaviour
{
    AudioSource AS;
    public List<AudioClip> Clips;
    void Start()
    {
        AS = GetComponent<AudioSource>();
        int r = Random.RandomRange(0, Clips.Count);
        AS.clip = Clips[r];
        AS.Play();
    }

}
