// Stand-in for ZXing.Net's Unity build: BarcodeWriter renders to Color32[] (the encoding is the ZXing.Net package's).
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
	public class BarcodeWriter : BarcodeWriter<Color32[]>
	{
		public BarcodeWriter() { Renderer = new Color32Renderer(); }

		class Color32Renderer : IBarcodeRenderer<Color32[]>
		{
			public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content) { return Render(matrix, format, content, null); }

			public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
			{
				var pixels = new Color32[matrix.Width * matrix.Height];
				// Black and white are fixed here, whereas ZXing.Net's Color32Renderer takes them
				// from its settable Foreground and Background colours.
				for (int y = 0; y < matrix.Height; y++)
					for (int x = 0; x < matrix.Width; x++)
						pixels[y * matrix.Width + x] = matrix[x, y] ? new Color32(0, 0, 0, 255) : new Color32(255, 255, 255, 255);
				return pixels;
			}
		}
	}
}
