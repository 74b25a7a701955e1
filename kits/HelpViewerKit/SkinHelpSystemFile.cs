using System;
using System.Drawing;
using System.Linq;

namespace TELTATRO.HelpViewerKit
{
	/// <summary>The help window settings a skin gives.</summary>
	public class SkinHelpSystemFile
	{
		/// <summary>
		/// Places the help window in workingArea (screen coordinates). leftTopWidthHeight holds the left and
		/// top offsets from the working area and the window size; right and bottom are the offsets from its
		/// right and bottom edges. anchors names the anchors that are on, joined with ',' (Top, Bottom, Left,
		/// Right, Width, Height; see AnchorsControl). Per axis: anchored to both edges and not to its size,
		/// the window stretches between the two offsets; anchored to the far edge (right, bottom) and not to
		/// the near one, it keeps its size and sits that offset from the far edge; otherwise it keeps its size
		/// and sits the near offset (left, top) from the near edge.
		/// </summary>
		public static Rectangle AnchorWindowRectangle(Rectangle workingArea, Rectangle leftTopWidthHeight, int right, int bottom, string anchors)
		{
			string[] on = (anchors ?? "").Split(',').Select(a => a.Trim()).ToArray();
			Func<string, bool> has = name => on.Contains(name, StringComparer.OrdinalIgnoreCase);
			Rectangle r = leftTopWidthHeight;

			int width = has("Left") && has("Right") && !has("Width") ? workingArea.Width - r.X - right : r.Width;
			int x = has("Right") && !has("Left") ? workingArea.Right - right - width : workingArea.X + r.X;
			int height = has("Top") && has("Bottom") && !has("Height") ? workingArea.Height - r.Y - bottom : r.Height;
			int y = has("Bottom") && !has("Top") ? workingArea.Bottom - bottom - height : workingArea.Y + r.Y;
			return new Rectangle(x, y, width, height);
		}
	}
}
