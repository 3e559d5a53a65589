/// <summary>
/// One stat an item gives while equipped: which attribute, added or a share of the base, and how
/// much.
/// </summary>
[System.Serializable]
public class InvStat
{
	public enum Identifier : byte
	{
		Health,
		SwordDamage,
		MagicDamage,
		BowDamage,
		GunDamage,
		DigSpeed,
		HealthRegen,
		Mana,
		ManaRegen,
		Breath,
		BreathRegen,
		Armor,
		LootDistance,
	}

	public enum Modifier : byte { Added, Percent }

	public Identifier id;
	public Modifier modifier;
	public float amount;

	/// <summary>
	/// The same packing as InvEffect.GetKey: the identifier in the low 7 bits, Percent in bit 7.
	/// </summary>
	public static byte GetKey(Identifier id, Modifier mod) { return (byte)((byte)id + ((byte)mod << 7)); }
}
