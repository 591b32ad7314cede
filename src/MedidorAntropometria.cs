using UnityEngine;

/// <summary>
/// Scale weight slider: dragging sets the weight, and on release the scale beam tilts toward the
/// correct weight.
/// </summary>
public class MedidorAntropometria : MonoBehaviour {

	bool isDragging;
	GameObject draggedObj;
		
	public float heightMedidor;

	public Bounds boundsBalanca;
	public MinigameAntropometria minigame;

	public float weight;
	public float correctWeight;
	public float minWeight;
	public float deltaWeight;
	public float maxX,minX;


	public UnityEngine.UI.Text weightUI;

	public float sizeMedidor;

	public float tolerance;

	public Transform balanca;

	public bool isStabilized;
	public float speed;

	public float normWeight;
	public GameObject resultWindow;
	// Use this for initialization
	void Start () {
		speed = 0.01f;
		isStabilized = true;
		deltaWeight = 30;
		correctWeight = 50;
		minWeight = 40;
		isDragging = false;
		heightMedidor = 10;
		minigame = transform.parent.parent.GetComponent<MinigameAntropometria>();
		sizeMedidor = this.GetComponent<SpriteRenderer> ().bounds.extents.x;
		draggedObj = this.gameObject;
		tolerance = 0.1f;
	}

	void Update () {
		
		// minX and maxX are taken from the scale bounds the first time they are still equal, e.g.
		// both 0.
		if(maxX == minX){
			maxX = boundsBalanca.max.x;
			minX = boundsBalanca.min.x;
		}

		//If has lifted the medidon it start the scale
		if(isDragging){
			
			//Fix the height of the scale
			draggedObj.transform.localPosition = new Vector3(draggedObj.transform.localPosition.x,heightMedidor,draggedObj.transform.localPosition.z);
			float displacement;
			
			//Calcula o deslocamento do medidor em relação à posição do mouse
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			displacement = mousePosition.x - draggedObj.transform.position.x;
			
			//Evita que o medidor possa ser colocado em uma posição fora da balança
			if(draggedObj.transform.position.x + displacement - sizeMedidor < boundsBalanca.min.x){
				draggedObj.transform.position = new Vector3(boundsBalanca.min.x+sizeMedidor, draggedObj.transform.position.y, draggedObj.transform.position.z);
			}else if(draggedObj.transform.position.x + displacement + sizeMedidor > boundsBalanca.max.x){
				draggedObj.transform.position = new Vector3(boundsBalanca.max.x-sizeMedidor, draggedObj.transform.position.y, draggedObj.transform.position.z);
			}else{
				draggedObj.transform.Translate(Vector3.right * displacement);
			}
			
			//Calcula o valor do peso na medição
			normWeight = draggedObj.transform.position.x + sizeMedidor - boundsBalanca.min.x;
			// Maps the span of the scale onto 40 kg plus up to 30 kg, e.g. halfway across gives
			// about 55 kg.
			weight = minWeight + deltaWeight*(normWeight/(maxX-minX));
			
			// Uses three integer digits from 100 kg upward so the display does not lose a digit.
			if(weight < 100)
				weightUI.text = weight.ToString ("00.00") + " Kg";
			else
				weightUI.text = weight.ToString ("000.00") + " Kg";
		}else{
			//Verifica se o peso esta dentro da tolerancia do valor correct e se a balança esta rotacionada em 0
			if(weight < correctWeight + tolerance && weight > correctWeight - tolerance){
				if(balanca.rotation == Quaternion.Euler(Vector3.zero)){
					isStabilized = true;
					balanca.rotation = Quaternion.Euler(Vector3.zero);
					if(!minigame.pesoGameOver){
						print ("Venceu Peso");
						TurnOff();
						minigame.PesoFinished ();
					}
				}else{
					isStabilized = false;
					// The slerp factor grows with Time.time, so the longer the game has run, the
					// faster the beam settles.
					balanca.rotation = Quaternion.Slerp(balanca.rotation,Quaternion.Euler(Vector3.zero),Time.time * speed);
				}
			}else{
				//Calcula o valor do peso na medição
				normWeight = draggedObj.transform.position.x + sizeMedidor - boundsBalanca.min.x;
				weight = minWeight + deltaWeight*(normWeight/(maxX-minX));

				//Calcula a rotacao em que balança deve estar
				float v = (correctWeight - weight) / (correctWeight - minWeight);
				Vector3 angleBalanca = 10 * new Vector3(0,0,v);
				Quaternion rot = Quaternion.Euler(angleBalanca);

				//Faz um lerp da rotacao da balanca
				if(rot == balanca.rotation){
					isStabilized = true;
				}else{
					isStabilized = false;
					balanca.rotation = Quaternion.Slerp(balanca.rotation, rot,Time.time*speed);
				}
			}
		}
	}

	void OnMouseUp(){
		if (isDragging) {
			isDragging = false;
			draggedObj.transform.localPosition = new Vector3(draggedObj.transform.localPosition.x, 0,draggedObj.transform.localPosition.z);
		}
	}

	void OnMouseDown(){
		Vector3 rayOrigin = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast (rayOrigin, Vector2.zero);

		if (hit.collider != null && hit.collider.name == "Medidor") {
			draggedObj = hit.collider.gameObject;
			isDragging = true;
		}
	}

	public void TurnOff(){
		this.GetComponent<Collider2D> ().enabled = false;
		resultWindow.SetActive (true);
		this.enabled = false;
	}
}
