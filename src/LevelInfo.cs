/*
 * At start, decides whether a level is locked by comparing Player.totalStars with its star
 * requirement. It then shows the padlock and requirement text, or hides both.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour {

	public int requisit;
	public bool hasRequisit;
	public int maxPoints;
	public string name;
	public bool isLocked;
	public TextMesh requisitMesh;
	public GameObject lockerSprite;

	void Start () {
		// A requirement of zero or less skips the child lookups, and isLocked keeps its serialized
		// value.
		if(requisit > 0){
			hasRequisit = true;
			lockerSprite = this.transform.FindChild ("cadeado").gameObject;
			requisitMesh = this.transform.FindChild ("requisito").GetComponent<TextMesh> ();
		}
		else
			hasRequisit = false;

		if (hasRequisit) {
			if (Player.totalStars >= requisit) {
				isLocked = false;
								requisitMesh.gameObject.SetActive (false);
								lockerSprite.SetActive (false);
						} else {
				requisitMesh.text = "x"+requisit;
								lockerSprite.SetActive (true);
				isLocked = true;
						}
				}
	}

	void Update () {
	
	}
}
