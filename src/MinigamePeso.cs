/*
 * Drags the measuring piece along the scale: OnMouseDown picks up the collider named Medidor and
 * records where it was grabbed. Update then moves it horizontally with the mouse, clamped so its
 * sprite stays within the scale's bounds. Trigger events with the object named Alvo set
 * onCorrectPlace. Once the drag is released while on it, the piece snaps to the target, EndPeso is
 * called on the MinigameAntropo two levels up, and this component disables itself.
 */
using UnityEngine;

public class MinigamePeso : MonoBehaviour {

	public bool isDragging;
	public bool onCorrectPlace;
	
	public GameObject draggedObj;
	public GameObject target;

	public float sizeMedidor; // tamanho do paciente arrastado
	public float minX;
	public float maxX;
	public float clickDist; // offset do click em relação ao objeto

	public SpriteRenderer sprite;

	public MinigameAntropo minigameManager;
	public float pesoValue;
	public Bounds boundsBalanca;

	// Use this for initialization
	void Start () {
		minigameManager = this.transform.parent.parent.GetComponent<MinigameAntropo> ();
		
		onCorrectPlace = false;

		// Half-width of this sprite, used to keep both of its edges inside the scale.
		sizeMedidor = GetComponent<SpriteRenderer> ().bounds.extents.x;
		boundsBalanca = this.transform.parent.FindChild ("Balanca").GetComponent<SpriteRenderer>().bounds;
		minX = boundsBalanca.min.x;
		maxX = boundsBalanca.max.x;

		sprite = GetComponent<SpriteRenderer>();
	
	}
	
	void Update () {
		if (!isDragging) { // acertou o target
			if (onCorrectPlace){
				if (target != null){
					draggedObj.transform.position = target.transform.position;
				}
				// Disabling right after this stops Update from calling EndPeso again.
				minigameManager.EndPeso();
				Debug.Log ("Peso cconcluido!");
				enabled = false;
			}
		} else {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// Distance the grab point must move to follow the mouse; for example, with the piece
			// at 2, grabbed 0.5 to its right, and the mouse at 3, the offset is 3 - 2.5 = 0.5.
			float mouseMoveOffset = mousePos.x - (draggedObj.transform.position.x + clickDist);
				
			// caso a direita ou esquerda estejam fora dos limites da balança
			if (draggedObj.transform.position.x + mouseMoveOffset - sizeMedidor< minX){
				// The piece is placed with its left edge on minX rather than moved past it.
				draggedObj.transform.position = new Vector3(minX+sizeMedidor, draggedObj.transform.position.y, draggedObj.transform.position.z);
			} else if(draggedObj.transform.position.x + mouseMoveOffset + sizeMedidor> maxX){
				draggedObj.transform.position = new Vector3(maxX-sizeMedidor, draggedObj.transform.position.y, draggedObj.transform.position.z);
			}  else {
				draggedObj.transform.Translate(Vector3.right* mouseMoveOffset);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D obj) {
		Debug.Log (obj.name);
		if (obj.name == "Alvo"){ 
			target = obj.gameObject;
			onCorrectPlace = true;
			Debug.Log ("No alvo...");
		} 
	}

	void OnTriggerExit2D(Collider2D obj) {
		if (obj.name == "Alvo") {
			onCorrectPlace = false;
			Debug.Log ("Fora do alvo...");
		}
	}

	private void OnMouseUp () {
		if(isDragging) {
			isDragging = false;
		}
	}
	
	private void OnMouseDown () {
		
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast(mousePos, Vector2.zero);
		
		if(hit.collider != null && hit.collider.name == "Medidor") {
			draggedObj = hit.collider.gameObject;
			Vector3 newPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The grab offset along x keeps the piece from jumping to centre itself on the cursor.
			clickDist = (newPos.x - draggedObj.transform.position.x);
			
			isDragging = true;
		}
	}

	public void BeginMinigame (){
		this.transform.parent.gameObject.SetActive (true);
	}
	
	public void EndMinigame (){
		this.transform.parent.gameObject.SetActive (false);
	}


}
