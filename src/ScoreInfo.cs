using UnityEngine;

/// <summary>
/// The weight of an option or result, set in the editor.
/// </summary>
public class ScoreInfo : MonoBehaviour {

	public int weight;
}
