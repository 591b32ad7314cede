/*
 * Lets the player drag a measuring figure vertically within a bar between minY and maxY. When it
 * is released while overlapping a trigger named Alvo, it snaps onto that target, calls EndAltura
 * on MinigameAntropo and disables itself. Trigger enter and exit keep onCorrectPlace current
 * during the drag. The check runs only while not dragging, so finishing requires a release on the
 * target. BeginMinigame and EndMinigame show or hide the parent object.
 */
using UnityEngine;

public class MinigameAltura : MonoBehaviour {

	public bool isDragging;
	[HideInInspector]
	public bool onCorrectPlace;

	public GameObject draggedObj;
	public GameObject target;

	//Figure stats
	public float sizeMedidor;

	//Bar stats
	public float minY;
	public float maxY;
	public float clickDist;

	public SpriteRenderer sprite;
	public MinigameAntropo minigameManager;

	void Start () {
		// The manager is expected on the grandparent in the hierarchy.
		minigameManager = transform.parent.parent.GetComponent<MinigameAntropo>();
		onCorrectPlace = false;
		sizeMedidor = this.GetComponent<SpriteRenderer> ().bounds.extents.y;
		sprite = this.GetComponent<SpriteRenderer> ();
	}

	void Update () {
		if(!isDragging){
			if(onCorrectPlace){
				if(target != null){
					draggedObj.transform.position = target.transform.position;
				}
				minigameManager.EndAltura();
				Debug.Log ("Altura concluida!");
				this.enabled = false;
			}
		}else{
			float displacement;

			//Calcula o offset entre o centro da imagem e a posição do mouse
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// clickDist from OnMouseDown keeps the grab point fixed. Grabbing 0.3 above the centre
			// and moving the pointer to y=2 puts the centre at 1.7.
			displacement = mousePosition.y - (draggedObj.transform.position.y + clickDist);

			//Evita que a figura seja colocada em uma posição fora da barra
			if(draggedObj.transform.position.y + displacement - sizeMedidor < minY){
				// Clamps so the bottom edge rests on minY; for example, minY -3 with half-height
				// 0.5 puts the centre at -2.5.
				draggedObj.transform.position = new Vector3(draggedObj.transform.position.x, minY + sizeMedidor, draggedObj.transform.position.z);
			}else if(draggedObj.transform.position.y + displacement + sizeMedidor > maxY){
				draggedObj.transform.position = new Vector3(draggedObj.transform.position.x, maxY - sizeMedidor, draggedObj.transform.position.z);
			}else{
				draggedObj.transform.Translate(Vector3.up * displacement);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D obj){
		Debug.Log (obj.name);
		if (obj.name == "Alvo") {
			target = obj.gameObject;
			onCorrectPlace = true;
			Debug.Log ("No alvo...");
		}
	}

	void OnTriggerExit2D(Collider2D obj){
		if (obj.name == "Alvo") {
			// Leaving clears the flag but keeps the stored target.
			onCorrectPlace = false;
			Debug.Log ("Fora do alvo...");
		}
	}

	void OnMouseUp(){
		if (isDragging) {
			isDragging = false;
		}
	}
	
	void OnMouseDown(){
		Vector3 rayOrigin = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast (rayOrigin, Vector2.zero);

		//Pega o gameobject que será arrastado e o clickDist
		if (hit.collider != null && hit.collider.name == "Medidor") {
			draggedObj = hit.collider.gameObject;
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			clickDist = mousePosition.y - draggedObj.transform.position.y;

			isDragging = true;
		}
	}
	
	public void BeginMinigame(){
		transform.parent.gameObject.SetActive(true);
	}
	
	public void EndMinigame(){
		transform.parent.gameObject.SetActive (false);
	}
}
