/*
 * Steps an object along an ordered chain of landmarks as the pointer passes the next landmark's x
 * in the chosen direction, and shows one frame per step. Reaching the last landmark disables the
 * component and activates the game-over objects. Start must run first so that both indices begin
 * at zero, the first frame is active and the object sits on the first landmark.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuideDrag : MonoBehaviour {
	Vector3 mousePosition;
	public float moveSpeed = 0.1f;
	public Transform[] landmarks;
	public GameObject[] frames;
	public int landmarkKey;
	public int frameKey;

	public bool isMovSenseLeft;
	public GameObject[] gameoverObjs;
	
	public void Start(){
		landmarkKey = 0;
		frameKey = 0;
		if(frames.Length > 0)
			frames[frameKey].SetActive(true);

		if(landmarks.Length > 0)
			transform.position = new Vector3(landmarks[landmarkKey].position.x,landmarks[landmarkKey].position.y,landmarks[landmarkKey].position.z);
	}
	public void FollowMouse(){
		mousePosition = Input.mousePosition;
		mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
		transform.position = Vector2.Lerp (transform.position, mousePosition, moveSpeed);
	}

	public void LandmarkCheck(){
		
		// With four landmarks, key 3 ends the game before landmarks[key+1] is read.
		if (landmarkKey >= landmarks.Length-1) {
			GameOver ();
			return;
		}
		mousePosition = Input.mousePosition;
		mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);

		// Left mode advances when the pointer is at or left of the next landmark's x; otherwise it
		// advances at or right of it. Each call moves at most one step.
		if (isMovSenseLeft) {
			if(mousePosition.x <= landmarks[landmarkKey+1].position.x){
				landmarkKey ++;
				transform.position = new Vector3 (landmarks[landmarkKey].position.x, landmarks[landmarkKey].position.y, landmarks[landmarkKey].position.z);
				FrameTransition();
			}
		} else {
			if (mousePosition.x >= landmarks[landmarkKey+1].position.x) {
				landmarkKey ++;
				transform.position = new Vector3 (landmarks [landmarkKey].position.x, landmarks [landmarkKey].position.y, landmarks [landmarkKey].position.z);
				FrameTransition ();
			}
		}
	}

	public void FrameTransition(){

		frames [frameKey].SetActive (false);
		// Frames advance in lockstep with landmarks, so frames needs an entry for each step taken.
		frameKey ++;
		frames [frameKey].SetActive (true);
	}

	public void GameOver(){
		this.enabled = false;

		foreach(GameObject obj in gameoverObjs){
			obj.SetActive(true);
		}
	}


}
