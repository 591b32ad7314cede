/*
 * Swaps the background Image's sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackgroundHandler : MonoBehaviour {

    public Image background;

    public void Awake()
    {
        background = GetComponent<Image>();
    }
    public void SetBackground(Object newBg)
    {       
        // An argument that is not a Sprite leaves the sprite null.
        background.sprite = newBg as Sprite;
    }     
}
