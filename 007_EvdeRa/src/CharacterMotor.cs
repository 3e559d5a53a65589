using UnityEngine;

/// <summary>
/// The player's movement settings and state: walking, falling, swimming, flying and climbing.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
	[System.Serializable]
	public class CharacterMotorMovement
	{
		public float maxForwardSpeed = 10f;
		public float maxSidewaysSpeed = 10f;
		public float maxBackwardsSpeed = 10f;
		// Above 30, so HealthBase.FallCheck turns a fast landing into damage.
		public float maxFallSpeed = 50f;
		public Vector3 velocity;
	}

	[System.Serializable]
	public class CharacterMotorSwimming
	{
		public bool swimming;
		public float swimmingSpeed = 4f;
		public bool headUnderwater;
	}

	[System.Serializable]
	public class CharacterMotorFlying
	{
		public bool flying;
		/// <summary>The pull on a flying body; 0 hovers, below 0 lifts (a jet pack).</summary>
		public float gravity;
		public float flySpeed = 10f;
	}

	[System.Serializable]
	public class CharacterMotorClimb
	{
		public bool climb;
	}

	public CharacterMotorMovement movement = new CharacterMotorMovement();
	public CharacterMotorSwimming swimming = new CharacterMotorSwimming();
	public CharacterMotorFlying flying = new CharacterMotorFlying();
	public CharacterMotorClimb climb = new CharacterMotorClimb();
	public bool grounded = true;

	public virtual void OnTerrainColliderHit(Syravia.Terrain.collider.TerrainColliderHit hit) { }
}
