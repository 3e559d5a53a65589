using UnityEngine;

/// <summary>The window of a taken picture, from which it is shared (SharePicture on the same object).</summary>
public class PictureWindow : MonoBehaviour
{
	/// <summary>The share texts; Show picks one at random.</summary>
	public string[] shareDescArray = new string[0];
	public int randomShareInt;
	/// <summary>Whether the download link (and its QR code) goes with the picture.</summary>
	public bool shareURL = true;
	public Texture2D picture;
	public string picturePath;

	/// <summary>Sharing goes through the phone's share SDK, so only a phone build can share.</summary>
	public static bool isCanShare()
	{
		return Application.isMobilePlatform;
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
