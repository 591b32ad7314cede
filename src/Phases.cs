/*
 * Empty component with no behaviour in Start or Update.
 */
using UnityEngine;

public class Phases : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
}
