/*
 * Activates every GameObject in objects when this component starts.
 */
using UnityEngine;

public class ActiveObject : MonoBehaviour {
    public GameObject[] objects;
	void Start () {
        for (int i = 0; i < objects.Length; i++)
            objects[i].SetActive(true);

	}
	
	
	void Update () {
	    
	}
}
