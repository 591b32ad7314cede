using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the ranking that UserManager_Login received and writes one line per player.
/// </summary>
public class RankingManager : MonoBehaviour {

	public Ranking ranking;

	public Text rankingText;

	public void LoadRanking() {
		ranking = new Ranking();
		ranking.setValues(GetComponent<UserManager_Login>().GetRanking());
	}

	public void FillRankingWindow() {
		rankingText.text = "";
		foreach (Ranking.Entry entry in ranking.entries) {
			rankingText.text += entry.position + " " + entry.player.name + " " + entry.maxPoint + "\n";
		}
	}
}
