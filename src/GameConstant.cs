/// <summary>
/// State of the current run, shared by the game scene's scripts.
/// </summary>
public class GameConstant {
	public static int currentObj;
	public static int finishType;
	public static bool gameFinish;
}
