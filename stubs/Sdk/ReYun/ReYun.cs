// Stand-in for the ReYun analytics SDK's Unity class: it records nothing and sends nothing.
public class ReYun
{
	public enum Gender { reyun_m, reyun_f, reyun_o }

	public static void Game_Login(string accountId, Gender gender, string age, string serverId, int level) { }
	public static void Game_Register(string accountId, string gender, string age, string serverId, string accountType) { }
	public static void Game_SetPayment(string transactionId, string paymentType, string currencyType, float currencyAmount, float virtualCoinAmount, string iapName, long iapAmount, int level) { }
	public static void Game_SetEconomy(string itemName, long itemAmount, float itemTotalPrice, int level) { }
	public static void Game_Quest(string questId, string questStatus, string questType, int level) { }
	public static void Game_SetEvent(string eventName, string key, string value) { }
}
