using UnityEngine;

public class AdjustmentCamera : MonoBehaviour {

	private Canvas canvas;
	private Camera camera;

	// Use this for initialization
	void Start () {
		canvas = GetComponent<Canvas> ();
		camera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Re-runs Start to find the main camera again each time the canvas has lost its world
		// camera, for instance after a scene change.
		if (canvas.worldCamera == null) {
			Start();
			canvas.worldCamera = camera;
		}
	}
}
