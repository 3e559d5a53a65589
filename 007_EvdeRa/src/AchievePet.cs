/// <summary>
/// An empty class with no members, not derived from AchieveOption.
/// </summary>
public class AchievePet {

}
