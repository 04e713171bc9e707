/// <summary>
/// Shared statics for the current level, set before the win screens start.
/// </summary>
public class Level {

	public static int Number;
	public static int Stars;
	public static int Score;
	public static float timeTaken;
	public static bool isPlayingLevel;

}
