/*
 * Activates Objeto one second after Start, skipping it when unassigned; the wait uses scaled time,
 * so a zero time scale delays it indefinitely.
 */
using UnityEngine;
using System.Collections;

public class WaitAMoment : MonoBehaviour {

    public GameObject Objeto;

	// Use this for initialization
	void Start () {
        StartCoroutine(ActivateAfterASecond());
    }

    IEnumerator ActivateAfterASecond()
    {
        yield return new WaitForSeconds(1);

        if (Objeto != null)
        {
            Objeto.SetActive(true);
        }
        }
}
