/*
 * Fires the trigger on obj's Animator time seconds after each Click; every click starts its own
 * delayed coroutine.
 */
using UnityEngine;
using System.Collections;

public class SetTrigger : MonoBehaviour {

    public GameObject obj;
    public string trigger;
    public float time;


    public void Click()
    {
        StartCoroutine(Delay(time));
    }
    IEnumerator Delay(float time)
    {
        yield return new WaitForSeconds(time);
        obj.GetComponent<Animator>().SetTrigger(trigger);
    }
}
