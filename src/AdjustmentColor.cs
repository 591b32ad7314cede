/*
 * Switches this Image's alpha between 255 and levelOpacity, keeping the red, green and blue values
 * captured in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdjustmentColor : MonoBehaviour {

    Color cor;
    public float levelOpacity;
	void Start () {
        cor = GetComponent<Image>().color;

    }

   
    public void PutVisible()
    {
        GetComponent<Image>().color = new Color(cor.r, cor.g, cor.b, 255);
    }
    public void PutOpacity()
    {
        GetComponent<Image>().color = new Color(cor.r, cor.g, cor.b, levelOpacity);
    }
	
	void Update () {
	}
}
