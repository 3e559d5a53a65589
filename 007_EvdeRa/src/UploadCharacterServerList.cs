/*
 * Fills five labels from the server character list each time it is enabled, showing "[空]" in red
 * for null entries and the name in white otherwise.
 */
using UnityEngine;

public class UploadCharacterServerList : MonoBehaviour
{
	public System.Collections.Generic.List<UILabel> charactersName;

	void OnEnable ()
	{
		for(int i=0;i<5;i++)
		{
			if(AccountModel.GetInstance().serverCharacterList[i] == null)
			{
				charactersName[i].text = "[空]";
				charactersName[i].color = Color.red;
			}
			else
			{
				charactersName[i].text = AccountModel.GetInstance().serverCharacterList[i];
				charactersName[i].color = Color.white;
			}
		}
	}
}
