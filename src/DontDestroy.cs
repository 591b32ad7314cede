/*
 * Keeps one instance alive across scene loads; a later duplicate passes its position, scale and
 * rotation to the kept one and destroys itself.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {

	public static DontDestroy Default;
	public static DontDestroy original;

	void Awake(){

		if (Default) {
			original = Default;

				Default.transform.position = this.transform.position;
				Default.transform.localScale = this.transform.localScale;
				Default.transform.rotation = this.transform.rotation;

			Destroy(this.gameObject);
		} else {
			DontDestroyOnLoad(this.gameObject);
			Default = this;
		}

	}

}
