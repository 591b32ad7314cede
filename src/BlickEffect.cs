/*
 * Blinks the renderers of two objects on and off every timeToBlick seconds. Hovering the mouse
 * stops the blinking with both shown, and leaving resumes it.
 */
using UnityEngine;

public class BlickEffect : MonoBehaviour
{

    double timer = 0.0f;
    public bool onoff;
    public double timeToBlick;
    public GameObject image1;
    public GameObject image2;
    bool canBlink = true;

    void Blink()
    {
        // timer starts at 0, so the first toggle comes as soon as Time.time passes 0, and later
        // toggles come every timeToBlick seconds.
        if (Time.time > timer)
        {
            timer = Time.time + timeToBlick;
            onoff = !onoff;
            image1.GetComponent<Renderer>().enabled = onoff;
            image2.GetComponent<Renderer>().enabled = onoff;
        }
    }

    void Update()
    {
        if(canBlink)
        Blink();   
    }
    void OnMouseEnter()
    {
        canBlink = false;
        onoff = true;
        image1.GetComponent<Renderer>().enabled = onoff;
        image2.GetComponent<Renderer>().enabled = onoff;
    }

    void OnMouseExit()
    {
        canBlink = true;
    }

}
