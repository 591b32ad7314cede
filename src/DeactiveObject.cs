/*
 * Deactivates every GameObject in _object when this component starts.
 */
using UnityEngine;

public class DeactiveObject : MonoBehaviour {
    public GameObject[] _object;  

    public void Start()
    {
       

            foreach (GameObject g in _object)
            {
                g.SetActive(false);
            }
    }
}
