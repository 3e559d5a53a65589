/*
 * Builds and sends signed gift-code redemption requests. MD5 and MD5_32 hash one concatenation of
 * key, game id, role, server, channel, code and time. SetURL puts the resulting signature into a
 * query string. request fetches a URL with Unity's WWW and logs the result, and getData reads the
 * same stored response later, so request must have been started before getData is called.
 */
using System.Security.Cryptography;
using UnityEngine;

public class ExchangeBase : MonoBehaviour
{
		private WWW Data;
		private int GameID = 0;
		private string GameKey = "YOUR_GAME_KEY";
		
		#region Public methods
		
		public string MD5(string RoleID, int ServerID, int ChannelId, string GiftCode, string time)
		{
				// The field order in this string must match whatever the server hashes; reordering
				// any part changes every signature.
				string str = GameKey + GameID.ToString() + RoleID.ToString() + 
					ServerID.ToString () + ChannelId.ToString () + GiftCode + time.ToString();
				MD5CryptoServiceProvider p = new MD5CryptoServiceProvider();
				// Of the 16-byte hash, only bytes 4 through 11 are formatted, e.g. "AB-CD-…" with
				// eight pairs; once the dashes are removed this leaves a 16-character uppercase
				// hex string. The string is encoded with Encoding.Default, not UTF-8.
				string Sign = System.BitConverter.ToString(p.ComputeHash(System.Text.Encoding.Default.GetBytes(str)), 4, 8);
				Sign = Sign.Replace("-", string.Empty);
				

				return Sign;
		}		
		
		public string MD5_32(string RoleID, int ServerID, int ChannelId, string GiftCode, string time)
		{
				string str = GameKey + GameID.ToString() + RoleID.ToString() + 
						ServerID.ToString () + ChannelId.ToString () + GiftCode + time.ToString();
				
				System.Security.Cryptography.MD5 m5 = new MD5CryptoServiceProvider();
				
				byte[] data = System.Text.Encoding.UTF8.GetBytes(str);
				data = m5.ComputeHash(data);
				
				m5.Clear();
				
				string Sign = string.Empty;		
				for (int i = 0; i < data.Length; i++)
				{
						// Each byte becomes lowercase hex padded to two characters, e.g. 0x0a
						// gives "0a", so 16 bytes always produce 32 characters and the final
						// PadLeft changes nothing.
						Sign += System.Convert.ToString(data[i], 16).PadLeft(2,'0');
				}
				
				return Sign.PadLeft(32, '0');
		}
		
		public System.Collections.IEnumerator request(string url)
		{
				// URLのAPI呼び出し

				
				Data = new WWW(url);
				// The response is checked after a fixed ten-second wait, not when the download
				// finishes.
				yield return new UnityEngine.WaitForSeconds(10.0F);
				
				if (Data.error != null)
				{
						Debug.Log (Data.error);
				}
				else
				{
						Debug.Log (Data.text);
				}
		}
		
		public string SetURL(string RoleID, int ServerID, int ChannelId, string GiftCode, string Sign, string time)
		{
				// The RoleId parameter comes from LDUtil.UserID, not from the RoleID argument.
				string URL = URLs.webCodeUrl+"?GameId="+GameID+"&RoleId="+LDUtil.UserID+"&ServerId="+ServerID+"&ChannelId="+ChannelId+
						"&GiftCode="+GiftCode+"&Time="+time+"&Sign="+Sign;
				
				return URL;
		}
		#endregion
		
		#region getData method
		public string getData()
		{
				if (Data.error != null)
				{
						Debug.Log (Data.error);
						return null;
				}
				else
				{
						Debug.Log (Data.text);
						return Data.text;
				}
		}
		#endregion
		
}
