/*
 * Once a second, compares this object's distance to the object tagged Player and messages it
 * BossNear when within musicDistance, or NoBoss otherwise. Both messages tolerate a missing
 * receiver. When disabled, it stops the loop and sends NoBoss so the player's boss state is
 * cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossSoundCheck : MonoBehaviour
{
	private Transform player;
	public float musicDistance = 65f;
    
	private void Start()
	{
		this.player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
		StartCoroutine(this.PlayCheck());
	}
	
	private void OnDisable()
	{
		StopAllCoroutines();
		if (player != null)
			player.SendMessage("NoBoss", SendMessageOptions.DontRequireReceiver);
	}

	private IEnumerator PlayCheck()
	{
		while (true)
		{
			Vector3 distance = player.position - this.transform.position;
			// Compares squared lengths, so no square root is needed. With the default 65 the
			// threshold is 4225.
			if (distance.sqrMagnitude < musicDistance * musicDistance)
			{
                this.player.SendMessage("BossNear", SendMessageOptions.DontRequireReceiver);
            }
			else
			{
                this.player.SendMessage("NoBoss", SendMessageOptions.DontRequireReceiver);
            }

			yield return new WaitForSeconds(1);
		}
	}
}
