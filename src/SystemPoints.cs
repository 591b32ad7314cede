using UnityEngine;

/// <summary>
/// The game's point system (singleton): keeps the game's point total.
/// </summary>
public class SystemPoints : MonoBehaviour {

	public static SystemPoints instance { get; private set; }

	public int points;

	void Awake() {
		instance = this;
	}

	public void setPoints(int value) {
		points += value;
	}
}
