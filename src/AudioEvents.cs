/*
 * Plays click and hover sounds through two separate sources, so both can overlap.
 */
using UnityEngine;

public class AudioEvents : MonoBehaviour
{

    public AudioSource mouseClick;
    public AudioSource mouseOver;

    public void playClick()
    {
        mouseClick.Play();
    }
    public void playOver()
    {
        mouseOver.Play();
    }
}
