using UnityEngine;
using System.Collections;

/// <summary>
/// The egg a dying phoenix pet turns into (Health.PhenixChangeEgg): after rebirthTime seconds the
/// pet hatches from it again, at full health, and the egg goes.
/// </summary>
public class PhenixChangeEgg : MonoBehaviour
{
	public GameObject phenixPet;
	public float rebirthTime = 10f;

	public IEnumerator ChongSheng()
	{
		yield return new WaitForSeconds(rebirthTime);
		GameObject pet = (GameObject)Instantiate(phenixPet, transform.position, transform.rotation);
		pet.name = phenixPet.name;
		pet.transform.parent = phenixPet.transform.parent;
		Health health = pet.GetComponent<Health>();
		health.curHealth = health.maxHealth;
		pet.SetActive(true);
		Destroy(phenixPet);
		Destroy(gameObject);
	}
}
