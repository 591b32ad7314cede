/*
 * Counts marks found through a lens: CheckMark records each mark button once while the lens is not
 * zooming. When every child of Marks has been found, Update waits for a zoom to begin and then end
 * before GameOver shows the success window and activates the listed objects.
 */
using UnityEngine;
using UnityEngine.UI;


public class MinigameDermatologico: MonoBehaviour {

	private int totalMarks; // número total de marcas do minigame
	public int markCounter;
	public Lens lens; 
	public GameObject successWindow;
	public GameObject[] activateObjs;
	public Button[] marks;
	
	public bool readyForGameOver;

	private void Start () {
		markCounter = 0;
		totalMarks = this.transform.FindChild ("Marks").childCount;

		lens = this.transform.GetComponentInChildren<Lens>();
		successWindow = this.transform.FindChild ("BgSucesso").gameObject;
		readyForGameOver = false;

	}

	private void Update () {
		if (!readyForGameOver) {
			if (markCounter >= totalMarks && lens.isZooming) { // conclusão do minigame nao ocorre antes do Zoom-out
				readyForGameOver = true;
			}
		} else {
			if (!lens.isZooming) {
				GameOver ();
			}
		}

	}

	public void CheckMark (int id) {
		// Disabling the button means a second click on the same id is not counted.
		if(!lens.isZooming && marks[id].interactable) {
			markCounter++;
			marks[id].interactable = false;
			Debug.Log(" Lens found : " + id);
		}

	}

	public void GameOver () {
		foreach (GameObject gameObj in activateObjs){
			gameObj.SetActive(true);
		}
		successWindow.SetActive(true);
		// Disabling the component stops Update, so GameOver runs once.
		enabled = false;
		Debug.Log ("Game Over Minigame Dermatologico");
	}

}
