using UnityEngine;
using UnityEngine.UI;

public class DragObject : MonoBehaviour {
    Vector2 originalPos;
    // Start is called before the first frame update
    void Start() {
        // Saved once at start; this is where the object returns whenever the toggle is off.
        originalPos = transform.position;
    }

    // Update is called once per frame
    void Update() {
        // Needs a Toggle on the same object; while it is on, the object jumps to the pointer with
        // no smoothing.
        if (GetComponent<Toggle>().isOn) {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = mousePosition;
        } else {
            transform.position = originalPos;
        }
    }
}
