using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Loads images from urls, resources: included. A missing file gives null.
	/// </summary>
	public class ExternalImageManager
	{
		private static ExternalImageManager mShared = new ExternalImageManager();
		private Dictionary<string, Image> mCache = new Dictionary<string, Image>();

		public static ExternalImageManager Shared
		{
			get { return mShared; }
		}

		/// <summary>The image, loaded once and shared by later calls.</summary>
		public Image GetImage(IUrl url)
		{
			return GetImage(url, true);
		}

		/// <summary>With cached false, a new image that the caller owns.</summary>
		public Image GetImage(IUrl url, bool cached)
		{
			string path = url.ToFileSystemPath();
			Image image;
			if (cached && mCache.TryGetValue(path, out image))
				return image;
			if (!File.Exists(path))
				return null;
			using (Image file = Image.FromFile(path))
				image = new Bitmap(file);
			if (cached)
				mCache[path] = image;
			return image;
		}

		/// <summary>The image with the colour of its bottom-left pixel made transparent.</summary>
		public Image GetTransparentImage(IUrl url, bool cached)
		{
			Bitmap image = (Bitmap)GetImage(url, false);
			if (image != null)
				image.MakeTransparent(image.GetPixel(0, image.Height - 1));
			return image;
		}

		/// <summary>The image scaled from 96 dpi to the screen's resolution.</summary>
		public Image GetImageDpiScaled(IUrl url)
		{
			Image image = GetImage(url, false);
			float dpi;
			using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
				dpi = g.DpiX;
			if (image == null || dpi == 96)
				return image;
			Bitmap scaled = new Bitmap(image, (int)(image.Width * dpi / 96), (int)(image.Height * dpi / 96));
			image.Dispose();
			return scaled;
		}

		/// <summary>A new image list cut from a strip of square frames as high as the image.</summary>
		public ImageList GetImageList(IUrl url)
		{
			Image image = GetImage(url, false);
			return image == null ? new ImageList() : GetImageList(image, image.Height, image.Height);
		}

		/// <summary>A new image list cut from a strip of width by height frames.</summary>
		public ImageList GetImageList(IUrl url, int width, int height)
		{
			Image image = GetImage(url, false);
			return image == null ? new ImageList() : GetImageList(image, width, height);
		}

		private static ImageList GetImageList(Image strip, int width, int height)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.ImageSize = new Size(width, height);
			list.Images.AddStrip(strip);
			return list;
		}
	}
}
