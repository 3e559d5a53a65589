using UnityEngine;
using Syravia.MathLib;

/// <summary>
/// A shot that homes on its target: it turns toward it at rotationSpeed, flies at speed and, within
/// explosionRadius of it, deals explosionDamage and is gone. Unless piercing, a solid block stops it.
/// </summary>
public class Homing : MonoBehaviour
{
	public float speed = 5f;
	public float rotationSpeed = 4f;
	public float explosionRadius = 1f;
	public float explosionDamage = 10f;
	public bool piercingAttack;

	private Transform target;
	private HealthBase from;
	private GameObject owner;
	// The pet that shot it; PetNames.Type.Length for any other shooter.
	private PetNames.Type petType;

	public void InitSettings(Transform target, HealthBase from, float speed, float rotationSpeed, float radius, float damage, GameObject owner, PetNames.Type petType)
	{
		this.target = target;
		this.from = from;
		this.speed = speed;
		this.rotationSpeed = rotationSpeed;
		this.explosionRadius = radius;
		this.explosionDamage = damage;
		this.owner = owner;
		this.petType = petType;
	}

	void Update()
	{
		if (target == null)
		{
			Destroy(gameObject);
			return;
		}
		Vector3 toTarget = target.position - transform.position;
		if (toTarget.sqrMagnitude <= explosionRadius * explosionRadius)
		{
			HealthBase health = target.GetComponent<HealthBase>();
			if (health != null && target.gameObject != owner)
			{
				health.Attacked(-explosionDamage, from, null, InvEffect.Identifier.NormalDamage);
			}
			Destroy(gameObject);
			return;
		}
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(toTarget), rotationSpeed * Time.deltaTime);
		transform.position += transform.forward * speed * Time.deltaTime;
		if (!piercingAttack && MasterDatabase.instance.terrain.world[Vector3i.Floor(transform.position)].IsSolid)
		{
			Destroy(gameObject);
		}
	}
}
