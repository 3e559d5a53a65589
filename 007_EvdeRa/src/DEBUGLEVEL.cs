/// <summary>
/// How much Dbg writes: each level also writes the levels above it (ALL writes everything, NONE nothing).
/// </summary>
public enum DEBUGLEVEL
{
	ALL = 0,
	DEBUG = 1,
	WARNING = 2,
	ERROR = 3,
	NONE = 4,
}
