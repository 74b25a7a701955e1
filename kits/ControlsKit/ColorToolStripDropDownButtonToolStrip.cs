using System;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.AppKit;

namespace TELTATRO.ControlsKit
{
	/// <summary>
	/// A tool strip holding one colour button whose drop-down picks a colour: the colours of ColorSource (a
	/// standard palette when null), "As Is", "Default", "Transparent" and "More Colors...". Value is null for
	/// Default, SharedStrings.AsIsCaption for As Is, else the Color. Only the user's pick raises ValueChanged.
	/// </summary>
	public class ColorToolStripDropDownButtonToolStrip : ToolStrip
	{
		private static readonly Color[] Palette =
		{
			Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White, Color.Maroon, Color.Red, Color.Orange,
			Color.Yellow, Color.Olive, Color.Green, Color.Lime, Color.Teal, Color.Aqua, Color.Navy, Color.Blue,
			Color.Purple, Color.Fuchsia
		};
		private ToolStripDropDownButton mButton = new ToolStripDropDownButton();
		private object mValue;
		private Color mColor = Color.Empty;

		public event EventHandler ValueChanged;

		public ColorToolStripDropDownButtonToolStrip()
		{
			mButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			mButton.DropDownOpening += delegate { FillDropDown(); };
			Items.Add(mButton);
			ShowSwatch();
		}

		public bool AddAsIs { get; set; }
		public bool AddDefault { get; set; }
		public bool AddTransparent { get; set; }

		/// <summary>The colours offered, as a Color[]; null offers a standard palette.</summary>
		public object ColorSource { get; set; }

		public object Value
		{
			get { return mValue; }
			set
			{
				mValue = value;
				mColor = value is Color ? (Color)value : Color.Empty;
				ShowSwatch();
			}
		}

		public Color Color
		{
			get { return mColor; }
			set { Value = value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			mButton.ToolTipText = Text;
		}

		private void FillDropDown()
		{
			mButton.DropDownItems.Clear();
			if (AddAsIs)
				mButton.DropDownItems.Add(SharedStrings.AsIsCaption, null, delegate { Pick(SharedStrings.AsIsCaption); });
			if (AddDefault)
				mButton.DropDownItems.Add("Default", null, delegate { Pick(null); });
			if (AddTransparent)
				mButton.DropDownItems.Add("Transparent", null, delegate { Pick(Color.Transparent); });
			foreach (Color color in ColorSource as Color[] ?? Palette)
			{
				Color c = color;
				mButton.DropDownItems.Add(c.Name, Swatch(c), delegate { Pick(c); });
			}
			mButton.DropDownItems.Add("More Colors...", null, delegate
			{
				using (ColorDialog dialog = new ColorDialog { Color = mColor })
					if (dialog.ShowDialog(this) == DialogResult.OK)
						Pick(dialog.Color);
			});
		}

		private void Pick(object value)
		{
			Value = value;
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		private void ShowSwatch()
		{
			mButton.Image = Swatch(mColor.IsEmpty ? SystemColors.Control : mColor);
		}

		private static Image Swatch(Color color)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(color);
				g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
			}
			return b;
		}
	}
}
