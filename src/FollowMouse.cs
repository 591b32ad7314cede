using UnityEngine;
using UnityEngine.UI;

// Método para arrastar e soltar.
public class FollowMouse : MonoBehaviour {
    Vector3 mousePosition;
    public float moveSpeed = 0.1f;
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        mousePosition = Input.mousePosition;
        // ScreenToWorldPoint keeps the camera's z, so only the 2D x and y of this point are used
        // by the Lerp below.
        mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
        // Moves a fixed fraction of the remaining distance each frame, so the speed depends on
        // frame rate; 1 snaps to the pointer.
        transform.position = Vector2.Lerp(transform.position, mousePosition, moveSpeed);
    }
}
