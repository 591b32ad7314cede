using UnityEngine;

/// <summary>
/// Vertical slider that turns the indicator's position on the bar into a height reading in metres.
/// </summary>
public class MedidorAltura : MonoBehaviour {

	bool isDragging;
	GameObject  draggedObj;
	public float tolerance;

	public MinigameAntropometria minigame;

	public float deltaHeight;
	public float minHeight;
	public float height;
	public float correctHeight;

	//Figure stats
	public float sizeMedidor;

	//Bar stats
	public float maxY;
	public float minY;


	public UnityEngine.UI.Text heightUI;

	// Use this for initialization
	void Start () {
		isDragging = false;
		minigame = transform.parent.parent.GetComponent<MinigameAntropometria>();
		tolerance = 0.01f;
		deltaHeight = 0.5f;
		minHeight = 1.4f;
		correctHeight = 1.6f;
		maxY = 3.2f;
		minY = -3.2f;
		sizeMedidor = this.GetComponent<SpriteRenderer> ().bounds.extents.y;
		draggedObj = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(isDragging){
			
			float pointerY;
			
			//Calcula em que ponto a altura colocada está em relação ao tamanho da barra
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Measured from the indicator's top edge (centre plus half-height).
			float displacementCenter = mousePosition.y - (draggedObj.transform.position.y+sizeMedidor);
			pointerY = mousePosition.y;

			//Evita que a altura possa ser colocada em uma posição fora da barra
			if(pointerY < minY){
				draggedObj.transform.position = new Vector3(draggedObj.transform.position.x,minY - sizeMedidor,draggedObj.transform.position.z);
			}else if(pointerY > maxY){
				draggedObj.transform.position = new Vector3(draggedObj.transform.position.x,maxY - sizeMedidor,draggedObj.transform.position.z);
			}else{
				draggedObj.transform.Translate(Vector3.up * displacementCenter);
			}
			
			//Calcula o valor da altura na medição
			float relativeD = draggedObj.transform.position.y+sizeMedidor - minY;
			// Maps the bar's 6.4 units onto 1.4..1.9 m, e.g. a top edge at y = 0 gives relativeD
			// 3.2 and height 1.65 m.
			height = minHeight + deltaHeight*(relativeD/(maxY-minY));
			heightUI.text = height.ToString() + "m";
		}else if(draggedObj != null && (height + tolerance) > correctHeight && (height - tolerance) < correctHeight){
			minigame.AlturaFinished ();
			TurnOff();
			Debug.Log("A altura e "+height); 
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
		
		// Only a collider named "Indicador" starts a drag.
		if (hit.collider != null && hit.collider.name == "Indicador") {
			draggedObj = hit.collider.gameObject;
			isDragging = true;
		}
	}

	/// <summary>
	/// Disabling the collider stops further clicks, and disabling the component stops Update, so
	/// the finish call runs only once.
	/// </summary>
	public void TurnOff(){
		GetComponent<Collider2D> ().enabled = false;
		this.enabled = false;
	}
}
