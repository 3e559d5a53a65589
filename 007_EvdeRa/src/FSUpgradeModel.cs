/// <summary>
/// Brings saves restored from the cloud into this version's layout: saves kept outside any
/// account move into the signed-in account's folder.
/// </summary>
public class FSUpgradeModel
{
	public static readonly FSUpgradeModel Instance = new FSUpgradeModel();
	/// <summary>True while the saves are being upgraded.</summary>
	public bool isUpgrading;

	public void check()
	{
		isUpgrading = true;
		if (!string.IsNullOrEmpty(LDUtil.UserID)) LDUtil.FoldersClearUp();
		isUpgrading = false;
	}
}
