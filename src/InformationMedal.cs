/*
 * Over copies this medal's _text into the scene Text tagged Description, found in Start.
 */
using UnityEngine;

public class InformationMedal : MonoBehaviour {

	public string _text;
	public UnityEngine.UI.Text Text;

	public void Start () {
		Text = GameObject.FindGameObjectWithTag("Description").GetComponent<UnityEngine.UI.Text> ();
	}

	public void Over () {
		Text.text =_text;
	}

}
