/*
 * Runs the measuring minigame: it finds the weight and height meters among its children, hands the
 * scale's sprite bounds to the weight meter, and waits until both report back through PesoFinished
 * and AlturaFinished. Update then calls GameOver, which toggles the post-game objects and hides
 * this object and its parent.
 */
using UnityEngine;



public class MinigameAntropometria : MonoBehaviour {

	public Transform medidor;
	public Transform balanca;

	public MedidorAntropometria peso;
	public MedidorAltura altura;

	public GameObject[] postGameOverActivate;
	public GameObject[] postGameOverDeactivate;

	public Bounds boundsBalanca;

	public bool isStabilized;
	public bool gameOver;

	public bool alturaGameOver;
	public bool pesoGameOver;

	// Use this for initialization
	private void Start () {

			gameOver = false;
			isStabilized = true;

			peso = this.transform.GetComponentInChildren<MedidorAntropometria>();
			altura = this.transform.GetComponentInChildren<MedidorAltura>();

			medidor = this.transform.FindChild("Balanca/Medidor");
			balanca = this.transform.FindChild("Balanca");

			boundsBalanca = balanca.GetComponent<SpriteRenderer> ().bounds;
			// The weight meter gets a copy of the scale bounds, since Bounds is a struct.
			peso.boundsBalanca = boundsBalanca;

			alturaGameOver = false;
			pesoGameOver = false;
	}

	public void Update() {
		// Both meters must finish, in either order; the gameOver flag keeps GameOver from running
		// a second time.
		if (!gameOver && alturaGameOver && pesoGameOver){
			GameOver ();
		}
	}

	public void AlturaFinished () {
		this.alturaGameOver = true;
	}

	public void PesoFinished () {
		this.pesoGameOver = true;
	}

	public void MinigameFinished () {

		foreach (GameObject gameObj in postGameOverActivate) {
			gameObj.SetActive(true);
		}

		foreach (GameObject gameObj in postGameOverDeactivate) {
			gameObj.SetActive(false);
		}

		gameObject.SetActive(false);
		this.transform.parent.gameObject.SetActive(false);
	}

	public void GameOver() {
		gameOver = true;
		MinigameFinished();
	}
}
