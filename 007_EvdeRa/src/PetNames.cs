/// <summary>
/// The pets (prefab names as Health.MatchName pairs them with their soul items).
/// Length stands for "no pet".
/// </summary>
public class PetNames
{
	public enum Type
	{
		Drako,
		Arachy,
		Perseus,
		Slinki,
		Gontar,
		Snowman,
		PhenixWhite,
		PhenixBlue,
		PhenixPurple,
		PhenixOrange,
		LavaDragon,
		Mech,
		Rabbit,
		Length
	}
}
