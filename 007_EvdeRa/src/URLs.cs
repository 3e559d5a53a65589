using System;

/// <summary>
/// The game's web addresses, on the server set by GAME_SERVER_URL.
/// </summary>
public class URLs
{
	public static string Server = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://server.example/";
	/// <summary>Answers {"time": "..."} with the server's time now.</summary>
	public static string getTimeURL = Server + "getTime";
}
