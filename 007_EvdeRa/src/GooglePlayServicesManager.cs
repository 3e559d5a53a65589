/// <summary>Google Play services; initialized once its sign-in has succeeded (it never has here).</summary>
public static class GooglePlayServicesManager
{
	public static bool initialized;
}
