/// <summary>
/// The variant of the named A/B test that this player gets; it takes part (DidInit) only when
/// activated while the testing service runs, and only then reports goals.
/// </summary>
public class ABTestingVariant : SplitforceVariant
{
	bool didInit;

	public bool DidInit { get { return didInit; } }

	public void Activate()
	{
		didInit = ABTestingManager.StatusEnabled;
	}

	public void Deactivate()
	{
		didInit = false;
	}

	public void TrackGoal(string goal, float quantity = 1f)
	{
		if (didInit) Track(goal, quantity);
	}
}
