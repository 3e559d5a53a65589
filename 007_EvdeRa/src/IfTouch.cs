/*
 * Shows status indicators for the character. Touching acid or lava shows the fire object for five
 * seconds, and touching cactus shows the poison object for five seconds, with both counted down in
 * Update. The bubbles object follows whether the head has entered water.
 */
using UnityEngine;

using Syravia.Terrain.chunk;

public class IfTouch : MonoBehaviour
{
	public TerrainCharacterController controller;
	public TerrainNavigator motor;

	public GameObject fire;
	public GameObject bubbles;
	public GameObject poison;

	/// <summary>
	/// Seconds left to show the fire indicator; poisonSeconds does the same for poison.
	/// </summary>
	float fireSeconds;
	float poisonSeconds;

	void Start()
	{
		controller.OnTouching += OnFire;
		motor.EnterBlock += HeadEnterBlock;
	}

	void Update()
	{
		// Timers stop at zero, and a new touch resets them to five seconds rather than adding
		// time.
		fireSeconds -= Time.deltaTime;
		if (fireSeconds <= 0f) fireSeconds = 0f;

		fire.SetActive(fireSeconds > 0f);

		poisonSeconds -= Time.deltaTime;
		if (poisonSeconds <= 0f) poisonSeconds = 0f;

		poison.SetActive(poisonSeconds > 0f);
	}

	void OnFire(Block block)
	{
		if (block.type == BlockTypes.Acid || block.type == BlockTypes.Lava)
			fireSeconds = 5f;

		if (block.type == BlockTypes.Cactus)
			poisonSeconds = 5f;
	}


	void HeadEnterBlock(Block block)
	{
		// Entering any block other than water turns the bubbles off.
		bubbles.SetActive(block.type == BlockTypes.Water);
	}
}
