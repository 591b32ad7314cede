/*
 * Runs a three-phase exercise on an instrument sprite. In phase 1 it is dragged horizontally until
 * its left edge reaches minX. Phase 2 waits until lockTimer reaches time. In phase 3 it is dragged
 * again until its edge passes the lowered maxX. NextPhase applies each phase's scene changes
 * (animator triggers, overlays, hints, hand pose) and then increments phase, so Update's switch
 * takes the new branch on the next frame. OnMouseDown starts a drag only on a collider named
 * Instrumento and records the click offset. OnMouseUp ends the drag and clears the hand's Pick
 * flag.
 */
using UnityEngine;

public class Instrumento : MonoBehaviour {

	public bool isDragging;
	public GameObject draggedObj;
	public float clickDist;

	public float sizeInstrumentoX;
	public float sizeInstrumentoY;
	public float minX;
	public float maxX;
	public int phase;

	public Animator _animator;
	public float lockTimer;
	public float time;

	public GameObject blurImg, laminaImg, sliceImg;
	public Animator sliceAnim;

	/// <summary>
	/// Found by scene path in Awake; Update and NextPhase use them without null checks.
	/// </summary>
	GameObject dicaFase1, dicaFase2, gameoverPopup;
	public Animator handAnimator;

	void Awake(){
		dicaFase1 = GameObject.Find ("Canvas/PhysicalExam/GinecologicExam/DicaFase1");
		dicaFase2 = GameObject.Find ("Canvas/PhysicalExam/GinecologicExam/DicaFase2");
		gameoverPopup = GameObject.Find ("Canvas/PhysicalExam/GinecologicExam/wSucesso");
		sliceImg.SetActive (true);
	}

	void Start () {
		// Half-extents of the sprite's world bounds. The x value is the edge margin in phase 1 and
		// the y value in phase 3.
		sizeInstrumentoX = this.GetComponent<SpriteRenderer>().bounds.extents.x;
		sizeInstrumentoY = this.GetComponent<SpriteRenderer>().bounds.extents.y;
		minX = -1;
		maxX = 12;
		phase = 1;
		_animator = GetComponent<Animator> ();
		lockTimer = 0;
		time = 1.5f;
	}
	
	void Update () {

		switch (phase) {

				case 1:
						if (!isDragging) {
								return;
						}

						if (dicaFase1.activeInHierarchy) {
								dicaFase1.SetActive (false);
						}

						Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);

						// The offset keeps the grab point under the pointer. Clicking at x=2 with
						// the object at 1.5 gives clickDist 0.5; moving the pointer to 3 yields a
						// displacement of 3-(1.5+0.5)=1.
						float displacement = mousePosition.x - (draggedObj.transform.position.x + clickDist);

						// Reaching the left limit completes phase 1: the object is snapped so its
						// left edge sits on minX, and the phase advances.
						if (draggedObj.transform.position.x + displacement - sizeInstrumentoX < minX) {
								draggedObj.transform.position = new Vector3 (minX + sizeInstrumentoX,
								                                             draggedObj.transform.position.y, 
								                                             draggedObj.transform.position.z);
								NextPhase ();
								return;
						}

						// The right limit only clamps. With maxX 12 and half-width 1, the centre
						// stops at 11.
						if (draggedObj.transform.position.x + displacement + sizeInstrumentoX > maxX) {
								draggedObj.transform.position = new Vector3 (maxX - sizeInstrumentoX,
								                                             draggedObj.transform.position.y, 
								                                             draggedObj.transform.position.z);
								return;
						}

						draggedObj.transform.Translate (Vector3.right * displacement);

						break;

				case 2:
						// Counts frame time up to 1.5 s. NextPhase then shows the second hint and
						// the slide image.
						if (lockTimer < time) {
								lockTimer += Time.deltaTime;
						} else {
								NextPhase ();
						}
						break;

				case 3:
						if (!isDragging) {
								return;
						}

						if (dicaFase2.activeInHierarchy) {
								dicaFase2.SetActive (false);
						}

						Vector3 mousePosition2 = Camera.main.ScreenToWorldPoint (Input.mousePosition);

						float displacement2 = mousePosition2.x - (draggedObj.transform.position.x + clickDist);

						// Phase 3 swaps the roles of the limits: the left one only clamps, and the
						// right one, lowered to 4 in NextPhase, ends the exercise.
						if (draggedObj.transform.position.x + displacement2 - sizeInstrumentoY < minX) {
								draggedObj.transform.position = new Vector3 (minX + sizeInstrumentoY,
								                                             draggedObj.transform.position.y, 
								                                             draggedObj.transform.position.z);
								return;
						}

						if (draggedObj.transform.position.x + displacement2 + sizeInstrumentoY > maxX) {
								draggedObj.transform.position = new Vector3 (maxX - sizeInstrumentoY,
								                                             draggedObj.transform.position.y, 
								                                             draggedObj.transform.position.z);
								NextPhase ();
								return;
						}

						// Translate defaults to local space, so the horizontal pointer offset
						// moves the object along its own up axis.
						draggedObj.transform.Translate (Vector3.up * displacement2);

						break;
				}
	}

	void NextPhase(){
		switch (phase) {
						case 1:
								_animator.SetTrigger ("Next");
								// Lowers the right limit that phase 3 uses as its goal.
								maxX = 4;
								sliceAnim.SetTrigger ("Fade");
								blurImg.SetActive (true);

								handAnimator.transform.rotation = Quaternion.Euler (0, 0, -90);
								handAnimator.transform.localScale *= 1.5f;
								break;

						case 2:
								dicaFase2.SetActive (true);
								laminaImg.SetActive (true);
								break;

						case 3:
								Cursor.visible = true;
								gameoverPopup.SetActive (true);
								break;
				}

				// After phase 3 this sets phase to 4, which has no case in Update, so the drag
				// logic stops running.
				phase++;
	}

	void OnMouseUp(){
			if (isDragging) {
				isDragging = false;
			if(handAnimator.GetBool("Pick")){
						handAnimator.SetBool("Pick",false);
				}
			}
	}

	void OnMouseDown(){

			Vector3 rayOrigin = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (rayOrigin, Vector2.zero);

			// A raycast with zero direction tests only the point under the pointer.
			if (hit.collider != null && hit.collider.name == "Instrumento") {
				draggedObj = hit.collider.gameObject;
				Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				clickDist = mousePosition.x - draggedObj.transform.position.x;
				isDragging = true;

				if(!handAnimator.GetBool("Pick")){
						handAnimator.SetBool("Pick",true);
				}
			}

	}
}
