using System.Drawing;
using System.Windows.Forms;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>A cell showing the icon of a file's type.</summary>
	public class DataGridViewFileIconCell : DataGridViewImageCell
	{
		public void SetUrl(Url url)
		{
			string path = url.ToFileSystemPath();
			Icon icon = System.IO.File.Exists(path) ? Icon.ExtractAssociatedIcon(path) : null;
			Value = icon == null ? null : new Bitmap(icon.ToBitmap(), 16, 16);
		}
	}
}
