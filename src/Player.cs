/// <summary>
/// The logged-in player's totals shared by the scenes.
/// </summary>
public class Player {

	public static int totalStars;
}
