using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Caches the attached Text; nothing here writes to it.
/// </summary>
public class DebugProfile : MonoBehaviour
{
	private Text debug;
	
	// Use this for initialization
	void Start ()
	{
	    debug = transform.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	    
	}
}
