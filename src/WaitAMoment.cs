using UnityEngine;
using System.Collections;

public class WaitAMoment : MonoBehaviour {

    public GameObject Objeto;

	// Use this for initialization
	void Start () {
        StartCoroutine(TestCoroutine());
    }

    IEnumerator TestCoroutine()
    {
        yield return new WaitForSeconds(1);

        if (Objeto != null)
        {
            Objeto.SetActive(true);
        }
        }
}
