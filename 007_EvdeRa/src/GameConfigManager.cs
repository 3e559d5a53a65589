/// <summary>
/// The game's switches for this build.
/// </summary>
public class GameConfigManager
{
	/// <summary>Whether players may switch accounts and set passwords.</summary>
	public static bool enableUserSystem = true;
}
