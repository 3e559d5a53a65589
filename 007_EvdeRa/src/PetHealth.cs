/// <summary>
/// A pet's health: a creature's health that knows which pet it is.
/// </summary>
public class PetHealth : Health
{
	public PetNames.Type petType;
}
