using System.Collections.Generic;

/// <summary>
/// The logged-in player as the game's web service describes it.
/// </summary>
public class Profile {

	public class Achievement {
		public int id;
		public string name;
	}

	public class Phase {
		public int id;
		public string group;
	}

	public string name;
	public int stars;
	public List<Profile.Achievement> listLastAchievements = new List<Profile.Achievement>();
}
