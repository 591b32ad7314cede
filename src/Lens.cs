/*
 * Moves a magnifier toward the pointer each frame. While the left button is held, it doubles its
 * scale and parents the masked object under itself, so the mask shows a magnified part of it.
 * Release restores scale 1, returns the object to hiddenParent and shows the mask graphic again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lens : MonoBehaviour {

	Vector3 mousePosition;
	public bool isZooming;
	public float moveSpeed = 0.1f;
	public Vector3 startingPosition;
	public Transform maskedObj;
	public Transform hiddenParent;
	Mask mask;
	public bool clickedMark;
	// Use this for initialization
	void Start () {
		mask = this.GetComponent<Mask> ();
		isZooming = false;
		startingPosition = maskedObj.position;
		clickedMark = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isZooming) {
			FollowMouse ();
		}

		if (Input.GetMouseButtonDown (0)) {
				
			// A press while already zoomed, for example after ActivateZoom, turns the zoom off
			// instead of on.
			if(isZooming){
				transform.localScale = new Vector3(1,1,1);
				maskedObj.SetParent(hiddenParent);
				isZooming = false;
				mask.showMaskGraphic = true;
			}else{
				isZooming = true;
				maskedObj.SetParent(this.transform);
				// Reparenting first makes the child grow along with the lens when it is scaled.
				transform.localScale = new Vector3(2,2,1);
				mask.showMaskGraphic = false;
			}

		} else if(Input.GetMouseButtonUp(0)){
				if(isZooming){
					transform.localScale = new Vector3(1,1,1);
					maskedObj.SetParent(hiddenParent);
					isZooming = false;
					mask.showMaskGraphic = true;
				}

		}
	}

	public void FollowMouse(){
		mousePosition = Input.mousePosition;
		mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
		transform.position = Vector2.Lerp (transform.position, mousePosition, moveSpeed);
	}
	public void GotoMouse(){
		mousePosition = Input.mousePosition;
		mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
		transform.position = new Vector3(mousePosition.x,mousePosition.y,transform.position.z);
	}

	/// <summary>
	/// Resets scale and parent but leaves isZooming and showMaskGraphic unchanged, so FollowMouse
	/// stays off until the next click.
	/// </summary>
	public void DeactivateZoom(){
		Debug.Log ("Deactivate");
			transform.localScale = new Vector3 (1, 1, 1);
			maskedObj.SetParent (hiddenParent);
	}

	public void ActivateZoom(){
		isZooming = true;
		maskedObj.SetParent(this.transform);
		transform.localScale = new Vector3(2,2,1);
	}
}
