/*
 * Plays a hover or click clip through one AudioSource, so starting either clip replaces whichever
 * one is playing.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

    public AudioClip mouseOverEffect;
    public AudioClip mouseClick;

    public AudioSource _audioSource;

    public void Start()
    {
        // Start replaces any source set in the inspector with the one on this GameObject.
        _audioSource = this.gameObject.GetComponent<AudioSource>();
    }

    public void setMouseOver()
    {
        _audioSource.clip = mouseOverEffect;
        _audioSource.Play();

    }

    public void setMouseClick()
    {
        _audioSource.clip = mouseClick;
        _audioSource.Play();
    }

    

}
