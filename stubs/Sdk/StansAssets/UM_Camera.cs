// Stand-in for Stan's Assets' camera/gallery plugin (SA_Singleton, UM_Camera): there is no device gallery, so a save does nothing.
using UnityEngine;

namespace SA.Android.Camera
{
	public class SA_Singleton<T> where T : new()
	{
		static T inst;
		public static T instance { get { if (inst == null) inst = new T(); return inst; } }
	}

	public class UM_Camera
	{
		public void SaveImageToGalalry(Texture2D image) { }
	}
}
