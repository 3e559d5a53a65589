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
	/// Seconds left to show the fire indicator; delta2 does the same for poison.
	/// </summary>
	float delta;
	float delta2;

	void Start()
	{
		controller.OnTouching += OnFire;
		motor.EnterBlock += HeadEnterBlock;
	}

	void Update()
	{
		delta -= Time.deltaTime;
		if (delta <= 0f) delta = 0f;

		fire.SetActive(delta > 0f);

		delta2 -= Time.deltaTime;
		if (delta2 <= 0f) delta2 = 0f;

		poison.SetActive(delta2 > 0f);
	}

	void OnFire(Block block)
	{
		if (block.type == BlockTypes.Acid || block.type == BlockTypes.Lava)
			delta = 5f;

		if (block.type == BlockTypes.Cactus)
			delta2 = 5f;
	}


	void HeadEnterBlock(Block block)
	{
		// Bubbles follow only the block the head enters, so leaving water into any other block
		// hides them.
		bubbles.SetActive(block.type == BlockTypes.Water);
	}
}
