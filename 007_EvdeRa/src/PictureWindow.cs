using UnityEngine;

/// <summary>
/// Shows the screenshot just taken, with the share buttons (SharePicture on the same object).
/// </summary>
public class PictureWindow : MonoBehaviour
{
	/// <summary>The share texts; Show picks one at random.</summary>
	public string[] shareDescArray = new string[0];
	public int randomShareInt;
	/// <summary>Whether the download link (and its QR code) goes with the picture.</summary>
	public bool shareURL = true;
	public Texture2D picture;
	public string picturePath;

	/// <summary>Sharing is offered in this build.</summary>
	public static bool isCanShare()
	{
		return true;
	}

	public bool isCanShareURL()
	{
		return shareURL;
	}

	public void Show(Texture2D picture, string path)
	{
		this.picture = picture;
		picturePath = path;
		randomShareInt = Random.Range(0, shareDescArray.Length);
		gameObject.SetActive(true);
	}
}
