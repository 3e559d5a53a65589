/// <summary>
/// Keys of the values playerPrefManager keeps (each is stored under its name).
/// </summary>
public enum PlayerPrefEnums
{
	PlayerPref_FirstPurchase,
	PlayerPref_WorldNum,
	PlayerPref_CharacterNum,
	PlayerPref_GJLB,
	PlayerPref_GJLB_Day,
	PlayerPref_YGYW,
	PlayerPref_YGYW_Day,
	PlayerPref_SYLB_Day,
}
