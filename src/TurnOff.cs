/*
 * Deactivates this GameObject at start when any listed object is active in the hierarchy.
 */
using UnityEngine;

public class TurnOff : MonoBehaviour {
    public GameObject[] objs;
	void Start () {
        foreach(GameObject obj in objs)
        {            
            if (obj.activeInHierarchy)
            {
                gameObject.SetActive(false);
                break;
            }
        }
	}
	void Update () {
	}
}
