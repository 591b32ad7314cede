using UnityEngine;
using UnityEngine.UI;

public class CaseStars : MonoBehaviour {

	public bool active;
	
    // Update is called once per frame
    void Update () {
		if (active) {
			// The tint is set every frame while active; clearing active later does not restore the
			// previous colour.
			transform.gameObject.GetComponent<Image>().color = new Color(1f, 0.97f, 0.62f, 1f);
		}	    
	}
}
