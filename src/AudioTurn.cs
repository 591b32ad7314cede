/*
 * Toggles this object's AudioListener on and off.
 */
using UnityEngine;

public class AudioTurn : MonoBehaviour
{

    public bool onoff;

    // Use this for initialization
    void Awake()
    {
        // Reading the listener's current state first makes the first toggle flip the real setting.
        onoff = GetComponent<AudioListener>().enabled;
    }

    public void TurnOnOff()
    {
        onoff = !onoff;
        GetComponent<AudioListener>().enabled = onoff;
    }
}
