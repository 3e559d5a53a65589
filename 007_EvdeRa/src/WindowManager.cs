/// <summary>
/// The game's windows; IsPause tells that a window holds the game paused.
/// </summary>
public class WindowManager
{
	public static bool IsPause;
}
