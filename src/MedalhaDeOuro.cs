using UnityEngine;

/// <summary>
/// Carries no behaviour; the component is only attached to the object.
/// </summary>
public class MedalhaDeOuro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
