/*
 * Click replaces this object's Image sprite with the assigned image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeImage : MonoBehaviour {

    public Sprite image;

    public void Click()
    {
        this.gameObject.GetComponent<Image>().sprite = image;
    }	
	
	void Update () {
	}
}
