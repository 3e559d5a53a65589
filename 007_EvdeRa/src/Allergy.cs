using System;
using System.Collections.Generic;
using UnityEngine;
using Syravia.Terrain.chunk;

/// <summary>The shared rules of what touching a block does to a body (fire from lava, poison from cactus...).</summary>
public class Allergy : MonoBehaviour
{
	[Serializable]
	public class Effect
	{
		public BlockTypes.BlockId type;
		public InvEffect[] effects;
	}

	public Effect[] rules;
	static readonly Dictionary<byte, InvEffect[]> table = new Dictionary<byte, InvEffect[]>();

	void Awake()
	{
		foreach (Effect rule in rules)
			table[BlockTypes.GetByName(rule.type.ToString()).id] = rule.effects;
	}

	public static void ApplyEffects(byte blockId, GameObject user, GameObject target)
	{
		InvEffect[] effects;
		if (table.TryGetValue(blockId, out effects))
			foreach (InvEffect effect in effects)
				effect.Apply(user, target, null);
	}
}
