using UnityEngine;

/// <summary>
/// The drag version of the weight and height minigame: MinigamePeso and MinigameAltura report here,
/// and the finish is MinigameAntropometria's.
/// </summary>
public class MinigameAntropo : MinigameAntropometria {

	// The slider version's meters and scale are not in this layout.
	private void Start () {
	}

	public void EndPeso () {
		PesoFinished ();
	}

	public void EndAltura () {
		AlturaFinished ();
	}
}
