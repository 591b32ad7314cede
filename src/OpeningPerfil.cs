/*
 * Starts the FadeIn animation on the object tagged Profile.
 */
using UnityEngine;

public class OpeningPerfil : MonoBehaviour
{

    public void FadeInPerfil()
    {
        GameObject.FindGameObjectWithTag("Profile").GetComponent<Animator>().SetTrigger("FadeIn");
    }
}
