using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TELTATRO.ControlsKit
{
	/// <summary>
	/// Edits the anchors of a window on the screen. Four outer arrows anchor it to the top, bottom, left or
	/// right screen edge, two inner arrows fix its height and width; a click toggles an arrow, and grey is
	/// off. Value is the anchors text that SkinHelpSystemFile.AnchorWindowRectangle reads: the names of the
	/// anchors that are on, from Top, Bottom, Left, Right, Width and Height, joined with ',' in that order.
	/// </summary>
	public class AnchorsControl : UserControl
	{
		private static readonly string[] Names = { "Top", "Bottom", "Left", "Right", "Width", "Height" };
		private HashSet<string> mOn = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Raised when the user toggles an arrow; setting Value in code does not raise it.</summary>
		public event EventHandler ValueChanged;

		public AnchorsControl()
		{
			DoubleBuffered = true;
			BackColor = SystemColors.Window;
		}

		public string Value
		{
			get { return string.Join(",", Names.Where(mOn.Contains)); }
			set
			{
				mOn.Clear();
				foreach (string name in (value ?? "").Split(','))
					if (Names.Contains(name.Trim(), StringComparer.OrdinalIgnoreCase))
						mOn.Add(name.Trim());
				Invalidate();
			}
		}

		/// <summary>The window drawn in the middle, a third of the control's size from each edge.</summary>
		private Rectangle Window
		{
			get { return Rectangle.Inflate(ClientRectangle, -ClientSize.Width / 3, -ClientSize.Height / 3); }
		}

		/// <summary>The area of each arrow, in the order of Names.</summary>
		private Rectangle[] Arrows
		{
			get
			{
				Rectangle w = Window;
				Rectangle c = ClientRectangle;
				int cx = w.Left + w.Width / 2 - 5, cy = w.Top + w.Height / 2 - 5;
				return new[]
				{
					new Rectangle(cx, c.Top, 10, w.Top - c.Top),
					new Rectangle(cx, w.Bottom, 10, c.Bottom - w.Bottom),
					new Rectangle(c.Left, cy, w.Left - c.Left, 10),
					new Rectangle(w.Right, cy, c.Right - w.Right, 10),
					new Rectangle(w.Left + 4, cy, w.Width - 8, 10),
					new Rectangle(cx, w.Top + 4, 10, w.Height - 8)
				};
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Rectangle[] arrows = Arrows;
			for (int i = 0; i < Names.Length; i++)
			{
				if (arrows[i].Contains(e.Location))
				{
					if (!mOn.Remove(Names[i]))
						mOn.Add(Names[i]);
					Invalidate();
					if (ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
					return;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, Window);
			Rectangle[] arrows = Arrows;
			for (int i = 0; i < Names.Length; i++)
			{
				Rectangle r = arrows[i];
				bool vertical = r.Height > r.Width;
				Point a = vertical ? new Point(r.Left + r.Width / 2, r.Top + 2) : new Point(r.Left + 2, r.Top + r.Height / 2);
				Point b = vertical ? new Point(a.X, r.Bottom - 2) : new Point(r.Right - 2, a.Y);
				using (Pen pen = new Pen(mOn.Contains(Names[i]) ? Color.Black : Color.LightGray, 2))
				{
					pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
					e.Graphics.DrawLine(pen, a, b);
				}
			}
		}
	}
}
