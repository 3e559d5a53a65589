/*
 * Takes an in-game photo by cloning the active view camera and rendering it into an offscreen
 * texture. It stamps an optional QR code with its caption and a logo onto the image, then saves it
 * as a PNG. MakeScreenshot chooses the camera: the third-person camera under the player when that
 * setting is on, otherwise mainCamera. It starts ScreenshotEncode only for widths up to 1980 and
 * plays the shutter sound. The coroutine uses the photoCameraObj and photoCamera fields
 * MakeScreenshot set. It writes the file to the DCIM path, destroys the clone and render texture,
 * saves to the gallery and shows pictureWindow.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SA.Android.Camera;
using Syravia.Terrain;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using ZXing;
using ZXing.QrCode;




[System.Serializable]
public class HiResScreenShots : MonoBehaviour
{

		[HideInInspector]
		public int resWidth = 1024;
		[HideInInspector]
		public int resHeight = 1200;
		[HideInInspector]
		public GameObject mainCamera;
		[HideInInspector]
		public GameObject takePictureSoundSourse;

		/// <summary>
		/// Set by MakeScreenshot and read by ScreenshotEncode after its frame wait, so they must
		/// still hold the clone made for this shot.
		/// </summary>
		private GameObject photoCameraObj;
		private Camera photoCamera;

		private string pathname;
		[HideInInspector]
		public bool useHeight = false;
		private string filename;
		[HideInInspector]
		public static string name;

		public Texture2D logo;	//游戏logo角标
		public Texture2D qrCodeWord;	//二维码三个汉字

		public PictureWindow pictureWindow;


        public string ScreenShotName(int width, int height)
        {
                // Example: 1024 by 1200 gives "B_S_1024x1200_" followed by the current timestamp
                // and ".png".
                return string.Format("B_S_{0}x{1}_{2}.png",
                width, height,
                      System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
        }

        public void MakeScreenshot()
        {

                if (GameSettings.ThirdPersonView)
                {
                        GameObject thirdCamera = GameObject.FindWithTag("Player").transform.Find("ThirdPersonView/ThirdCamera").gameObject;
                        photoCameraObj = (GameObject)Instantiate(thirdCamera, thirdCamera.transform.position
                                                         , thirdCamera.transform.rotation);
                        photoCamera = photoCameraObj.GetComponent<Camera>();
                }
                else
                {
                        photoCameraObj = (GameObject) Instantiate (mainCamera, mainCamera.transform.position
                                                         , mainCamera.transform.rotation);
                        photoCamera = photoCameraObj.GetComponent<Camera>();
                }

                // Only widths up to 1980 are rendered and saved; the shutter sound still plays for
                // any width.
                if (resWidth <= 1980)
                {
                      StartCoroutine(ScreenshotEncode());
                }
                if (!NGUITools.mute)
                {
                        takePictureSoundSourse.audio.Play();
                }
        }


		private IEnumerator ScreenshotEncode()
		{
        // wait for graphics to render
        yield return new WaitForEndOfFrame();

        if (!useHeight)
        {
            // The height follows the camera aspect unless useHeight is set. Example: width 1024 at
            // aspect 16/9 gives 576.
            resHeight = Mathf.RoundToInt(resWidth / photoCamera.aspect);
        }
				RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
				photoCamera.targetTexture = rt;
				Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
				photoCamera.Render();
				RenderTexture.active = rt;
				// ReadPixels copies from RenderTexture.active, which is why rt is made active on
				// the previous line.
				screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);



				if(PictureWindow.isCanShare() && pictureWindow.isCanShareURL() && !pictureWindow.gameObject.GetComponent<SharePicture>().GetURLByQD().Equals(string.Empty))		//如果url不为空
				{
					int qrCodeLength=256;
					int qrCodeWidth=256;
					BarcodeWriter writer =  new BarcodeWriter(); writer.Format = BarcodeFormat.QR_CODE; 
					QrCodeEncodingOptions options = new QrCodeEncodingOptions();
					options.Height = qrCodeLength;
					options.Width = qrCodeWidth;
					writer.Options = options;
					var qrColor32=writer.Write (pictureWindow.gameObject.GetComponent<SharePicture>().GetURLByQD());
					Texture2D qrCode = new Texture2D(qrCodeLength, qrCodeWidth);	
					qrCode.SetPixels32 (qrColor32);
					qrCode.Apply ();

					//将二维码转化图添加到截图上
					for(int i = 0; i < qrCodeLength - 56; i++) 	//去掉底部白边
					{
						for(int j = 0; j < qrCodeWidth - 56; j++) 
						{
							screenShot.SetPixel(resWidth - qrCodeLength + 56 + i - 30 , j + 30, qrCode.GetPixel(i + 28,j + 28));
						}
					}
					Destroy (qrCode);	//删除无用图片
					//将二维码三个字添加到截图上
					for(int i = 0; i < qrCodeWord.width / 2; i++) 	//将图片缩小一半再用
					{
						for(int j = 0; j < qrCodeWord.height / 2; j++) 
						{
							if(qrCodeWord.GetPixel(i * 2, j * 2).a != 0) 	//透明的像素点不用绘制
							{
								// Samples every second pixel to halve the caption, then centres it
								// under the 200-wide code column from y 0. A 160-wide caption
								// becomes 80 wide, with offset (200 - 80) / 2 = 60.
								screenShot.SetPixel(resWidth - qrCodeLength + 56 + i - 30 + (200 - qrCodeWord.width / 2) / 2, j, qrCodeWord.GetPixel(i * 2,j * 2));
							}
						}
					}


				}



				//将Logo绘制到截图上
				for(int i = 0; i < logo.width / 3; i++) 	//将图片缩小到三分之一再用
				{
					for(int j = 0; j < logo.height / 3; j++) 
					{
						if(logo.GetPixel(i * 3,j * 3).a != 0) 	//透明的像素点不用绘制
						{
							screenShot.SetPixel(10 + i, 10 + j, logo.GetPixel(i * 3,j * 3));
						}
					}
				}
				// Uploads the SetPixel changes, so the texture handed to pictureWindow shows the
				// overlays.
				screenShot.Apply();
                
				//对截图进行编码
				byte[] bytes = screenShot.EncodeToPNG();
				
				pathname = GameCommon.s_DCIM_Path;
				// The invariant culture keeps '/' as the separator, so Split gives month, day and
				// "year_time". These are joined into "MMddyyyy_HHmmss".
				string[] time = DateTime.Now.ToString("MM/dd/yyyy_HHmmss", System.Globalization.CultureInfo.InvariantCulture).Split('/');
				name = "/" + time[0] + time[1] + time[2] + ".png";
				//创建截图目录
				if (!System.IO.File.Exists(pathname))
				{
						System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(pathname);
						di.Create();
				}

				//处理文件名
				filename = pathname + name;
				
				//存储截图文件
				System.IO.File.WriteAllBytes(filename, bytes);



				//删除创建的虚时摄像机和RenderTexture
				photoCamera.targetTexture = null;
				RenderTexture.active = null;
				Destroy(rt);
				Destroy(photoCameraObj);

				// screenShot is kept alive here because it is passed to the gallery and the
				// picture window.
				SA_Singleton<UM_Camera>.instance.SaveImageToGalalry(screenShot);
				pictureWindow.Show(screenShot, filename);

		}
}
