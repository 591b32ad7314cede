using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the profile that UserManager_Login received and shows the player's name.
/// </summary>
public class ProfileManager : MonoBehaviour {

	public Profile _profile;

	// Text tagged "UserName".
	public Text userName;

	public void LoadProfile() {
		UserManager_Login login = GetComponent<UserManager_Login>();

		var json = SimpleJSON.JSON.Parse(login.GetUserProfile())["message"];

		_profile = new Profile();
		_profile.name = json["name"].Value;
		_profile.stars = json["stars"].AsInt;

		var achievements = json["achievements"];
		for (int i = 0; i < achievements.Count; i++) {
			var achievement = new Profile.Achievement();
			achievement.id = achievements[i]["id"].AsInt;
			achievement.name = achievements[i]["name"].Value;
			_profile.listLastAchievements.Add(achievement);
		}

		Player.totalStars = _profile.stars;
	}

	public void FillUserWindow() {
		if (_profile != null) {
			userName.text = _profile.name;
		}
	}
}
