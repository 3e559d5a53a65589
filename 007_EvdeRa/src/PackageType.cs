/// <summary>
/// Which payment the package carries: carrier billing (ThreeNet), the channel's own (QD), or both.
/// </summary>
public enum PackageType
{
	QD,
	ThreeNet,
	ThreeNet_And_QD,
}
