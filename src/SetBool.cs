/*
 * Click sets the named Animator bool to onOff, then flips onOff so clicks alternate.
 */
using UnityEngine;

public class SetBool : MonoBehaviour
{
    public bool onOff;
    public Animator _anim;

	public void Click(string value)
    {
        _anim.SetBool(value,onOff);
        onOff = !onOff;
    }
}
