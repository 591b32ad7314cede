/*
 * Counts calls to checkMax and disables the attached UI Button once the count reaches maxExams.
 */
using UnityEngine;

public class Interactable : MonoBehaviour {

	public int maxExams;
	int clicks;

	public void checkMax(){

		clicks++;

		if (clicks >= maxExams) {
			this.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}

	}
	
}
