/*
 * Keeps a process-wide block coin count and tells subscribers through the static OnChange event
 * whenever it changes. A button handler starts a coroutine that, until the coin has been
 * initialised once, sends an amount request through BSClient. The server reply is stored through
 * UserDataPrefs and marks initialisation done. Other code sets, adds to or subtracts from the
 * count directly, and each change raises OnChange with the new total.
 */
using UnityEngine;
using System;
using System.Collections;

public class BlockCoinManager : MonoBehaviour {

	public static int blockCoinCount;
	public static bool bInitedCoin = false;

	public delegate void BlockCoinChangeDelegate(int value);
	public static event BlockCoinChangeDelegate OnChange;
	public static BlockCoinManager _instance = null;

	public static int Value
	{
		get { return blockCoinCount; }
	}

	public enum BlockCoinUses
	{
		BLOCKCOINUSES_RESURRECT = 100,
		BLOCKCOINUSES_BUYGIFTBAG = 101,
		BLOCKCOINUSES_BUYITEM = 102
	};
	// Use this for initialization
	void Start () {
		_instance = this;
		// Records a first-run flag in PlayerPrefs and saves it at once, so it persists even if the
		// app exits before an automatic save.
		if(PlayerPrefs.GetInt("Init BlockCoin",0) == 0)
		{
			PlayerPrefs.SetInt("Init BlockCoin",1);
			PlayerPrefs.Save();
		}
	}

	public void InitCheckOnClick()
	{
		// When the account's loginLock is 20000 or more, a message tip is shown and no coin
		// request is sent.
		if(AccountSystem.GetInstance().loginLock >= 20000)
		{
			MenuActions.instance.ShowMsgTip(3, true, true);
		}
		else
		{
			StartCoroutine(InitBlockCoin());
		}
	}

	IEnumerator InitBlockCoin()
	{
		// The static flag makes repeat clicks skip the request after one successful reply; the
		// two-second wait only delays the coroutine's end.
		if(!bInitedCoin)
		{
			RequestBlockCoin();
			yield return new WaitForSeconds (2f);
		}
		yield return null;
	}

	public void RequestBlockCoin()
	{
		CMD_BlockCoin_GetAmountUp blockCoin = new CMD_BlockCoin_GetAmountUp();
		blockCoin.userId = Convert.ToInt32(LDUtil.UserID);
		blockCoin.uid = LDUtil.UID;
		BSClient.getInstance().AddToCommandList(blockCoin, RequestBlockCoinCallback, false);
	}

	public void RequestBlockCoinCallback(BaseDownCMD cmd)
	{
		CMD_BlockCoin_GetAmountDown downCMD = cmd as CMD_BlockCoin_GetAmountDown;
		// Only a reply with isOk equal to 1 stores the amount and sets bInitedCoin, so a failed
		// reply leaves later clicks free to retry.
		if(downCMD.isOk == 1)
		{
			UserDataPrefs.GetInstance().SetBlackCoin(downCMD.amount);
			bInitedCoin = true;
			if(OnChange != null)
			{
				OnChange(blockCoinCount);
			}
		}
	}

	public void UpdatBlockCoinCount(int count)
	{
		blockCoinCount = count;
		if(OnChange != null)
		{
			OnChange(blockCoinCount);
		}
	}

	public void AddBlockCoinCount(int count)
	{
		blockCoinCount += count;
		if(OnChange != null)
		{
			OnChange(blockCoinCount);
		}
	}

	public void SubBlockCoinCount(int count)
	{
		// There is no lower bound here, so subtracting more than the current count leaves a
		// negative value.
		blockCoinCount -= count;
		if(OnChange != null)
		{
			OnChange(blockCoinCount);
		}
	}
}
