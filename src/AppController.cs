/// <summary>
/// The game's shared state: flags and counters that the scripts read and write across scenes,
/// and the PlayerPrefs keys. Music and sound start on.
/// </summary>
public class AppController {

	public static bool isDialogue;
	public static bool isLastScene;
	public static bool isMusic = true;
	public static bool isSound = true;
	public static bool chartBoostMainMenu;
	public static bool chekk;
	public static bool joystkchek1;
	public static bool joystchek2;
	public static bool germs1;
	public static bool germs2;
	public static bool germs3;
	public static bool germs4;
	public static bool dryerBool;
	public static bool germ1;
	public static bool germ2;
	public static bool germ3;
	public static bool nail1;
	public static bool nail2;
	public static bool nail3;
	public static bool nail4;

	public static int test;
	public static int jhaagCount;
	public static int Arrowcount;
	public static int gamePlayed;
	public static int levelNoPlaying;

	public static string LevelLock = "LevelLock";
	public static string Dialogue = "Dialogue";
}
