using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.CoreKit;
using CssValue = TELTATRO.CoreKit.Value;

namespace TELTATRO.ControlsKit
{
	/// <summary>
	/// A number box with a CSS unit drop-down. Value is the CSS length (a CoreKit.Value such as 400px);
	/// PixelValue is that length in screen pixels. ValueChanged follows every change, from code too.
	/// </summary>
	public class CssNumericUpDown : UserControl
	{
		private NumericUpDown mNumber = new NumericUpDown();
		private ComboBox mUnits = new ComboBox();
		private Unit mUnit = Unit.Pixel;
		private int mSetting;
		private bool mIncludeLengths = true, mIncludePixel = true, mIncludePoint = true, mIncludePica = true,
			mIncludeInch = true, mIncludeCentimeter = true, mIncludeMillimeter = true, mIncludeFontHeights = true,
			mIncludePercentage, mIncludeViewportUnits = true, mIncludeNumber;

		public event EventHandler ValueChanged;

		/// <summary>With units false the box holds a bare number and shows no unit drop-down.</summary>
		public CssNumericUpDown(bool units)
		{
			mNumber.BorderStyle = BorderStyle.None;
			mNumber.Dock = DockStyle.Fill;
			mNumber.Minimum = -100000;
			mNumber.Maximum = 100000;
			mNumber.ValueChanged += delegate { OnValueChanged(); };
			mUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			mUnits.Dock = DockStyle.Right;
			mUnits.Width = 32;
			mUnits.FormattingEnabled = true;
			mUnits.Format += FormatUnit;
			mUnits.Visible = units;
			mUnits.SelectedIndexChanged += delegate
			{
				if (mSetting == 0 && mUnits.SelectedItem != null)
				{
					mUnit = (Unit)mUnits.SelectedItem;
					OnValueChanged();
				}
			};
			Controls.Add(mNumber);
			Controls.Add(mUnits);
			DefaultUnit = units ? Unit.Pixel : Unit.Number;
			mUnit = DefaultUnit;
			FillUnits();
		}

		/// <summary>
		/// The length. It takes a Value, a text such as "12pt" (a bare number is in DefaultUnit) or a number of
		/// pixels.
		/// </summary>
		public object Value
		{
			get { return new CssValue(mNumber.Value, mUnit); }
			set
			{
				CssValue v = value as CssValue;
				if (v == null && value is IConvertible && !(value is string))
					v = new CssValue(Convert.ToDecimal(value), Unit.Pixel);
				else if (v == null)
					v = CssValue.TryParse(value == null ? "0" : value.ToString()) ?? new CssValue(0, DefaultUnit);
				if (v.Unit == Unit.Number && !IncludeNumber)
					v = new CssValue(v.Number, DefaultUnit);
				Set(v.Number, v.Unit);
			}
		}

		public decimal DecimalValue
		{
			get { return mNumber.Value; }
			set { Set(value, mUnit); }
		}

		public Unit Unit
		{
			get { return mUnit; }
			set { Set(mNumber.Value, value); }
		}

		public Unit DefaultUnit { get; set; }

		/// <summary>The length in pixels at 96 dpi: 16px to the em, percentages and viewport units of the screen.</summary>
		public int PixelValue
		{
			get { return (int)Math.Round(mNumber.Value * PixelsPer(mUnit)); }
			set { Set(value, Unit.Pixel); }
		}

		public decimal Minimum
		{
			get { return mNumber.Minimum; }
			set { mNumber.Minimum = value; }
		}

		public decimal Maximum
		{
			get { return mNumber.Maximum; }
			set { mNumber.Maximum = value; }
		}

		public bool IncludeLengths { get { return mIncludeLengths; } set { mIncludeLengths = value; FillUnits(); } }
		public bool IncludePixel { get { return mIncludePixel; } set { mIncludePixel = value; FillUnits(); } }
		public bool IncludePoint { get { return mIncludePoint; } set { mIncludePoint = value; FillUnits(); } }
		public bool IncludePica { get { return mIncludePica; } set { mIncludePica = value; FillUnits(); } }
		public bool IncludeInch { get { return mIncludeInch; } set { mIncludeInch = value; FillUnits(); } }
		public bool IncludeCentimeter { get { return mIncludeCentimeter; } set { mIncludeCentimeter = value; FillUnits(); } }
		public bool IncludeMillimeter { get { return mIncludeMillimeter; } set { mIncludeMillimeter = value; FillUnits(); } }
		/// <summary>em and ex.</summary>
		public bool IncludeFontHeights { get { return mIncludeFontHeights; } set { mIncludeFontHeights = value; FillUnits(); } }
		public bool IncludePercentage { get { return mIncludePercentage; } set { mIncludePercentage = value; FillUnits(); } }
		/// <summary>vw and vh.</summary>
		public bool IncludeViewportUnits { get { return mIncludeViewportUnits; } set { mIncludeViewportUnits = value; FillUnits(); } }
		/// <summary>A bare number.</summary>
		public bool IncludeNumber { get { return mIncludeNumber; } set { mIncludeNumber = value; FillUnits(); } }

		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; }

		/// <summary>The width of the unit drop-down.</summary>
		public int ButtonWidth
		{
			get { return mUnits.Width; }
			set { mUnits.Width = value; }
		}

		// Designer settings of the button look; the box draws a plain unit drop-down and has no set button.
		public bool IncludeDefault { get; set; }
		public bool IsComposited { get; set; }
		public bool EnableSetButton { get; set; }
		public Image Image { get; set; }
		public Image HotImage { get; set; }
		public Image AltHotImage { get; set; }
		public Image DisabledImage { get; set; }
		public Image SetButtonImage { get; set; }
		public Image SetButtonHotImage { get; set; }
		public Image SetButtonAltHotImage { get; set; }
		public Image SetButtonDisabledImage { get; set; }
		public int ImageIndex { get; set; }
		public ImageList ImageList { get; set; }
		public TextImageRelation TextImageRelation { get; set; }
		public bool UseAltHotState { get; set; }
		public bool AlwaysUseAltHotState { get; set; }
		public bool UseSharedToolTip { get; set; }
		/// <summary>The CSS property the length is for, when the box edits one.</summary>
		public object Property { get; set; }

		private static decimal PixelsPer(Unit unit)
		{
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			switch (unit)
			{
				case Unit.Point: return 96m / 72;
				case Unit.Pica: return 16;
				case Unit.Inch: return 96;
				case Unit.Centimeter: return 96 / 2.54m;
				case Unit.Millimeter: return 96 / 25.4m;
				case Unit.Em: return 16;
				case Unit.Ex: return 8;
				case Unit.Percentage:
				case Unit.ViewportWidth: return screen.Width / 100m;
				case Unit.ViewportHeight: return screen.Height / 100m;
				default: return 1;
			}
		}

		private void Set(decimal number, Unit unit)
		{
			if (number == mNumber.Value && unit == mUnit)
				return;
			mSetting++;
			mUnit = unit;
			mNumber.DecimalPlaces = unit == Unit.Pixel || unit == Unit.Number ? 0 : 2;
			mNumber.Value = Math.Max(mNumber.Minimum, Math.Min(mNumber.Maximum, number));
			FillUnits();
			mSetting--;
			OnValueChanged();
		}

		/// <summary>Lists the included units, and the current one.</summary>
		private void FillUnits()
		{
			List<Unit> units = new List<Unit>();
			if (IncludeLengths)
			{
				if (IncludePixel) units.Add(Unit.Pixel);
				if (IncludePoint) units.Add(Unit.Point);
				if (IncludePica) units.Add(Unit.Pica);
				if (IncludeInch) units.Add(Unit.Inch);
				if (IncludeCentimeter) units.Add(Unit.Centimeter);
				if (IncludeMillimeter) units.Add(Unit.Millimeter);
			}
			if (IncludeFontHeights) units.AddRange(new[] { Unit.Em, Unit.Ex });
			if (IncludePercentage) units.Add(Unit.Percentage);
			if (IncludeViewportUnits) units.AddRange(new[] { Unit.ViewportWidth, Unit.ViewportHeight });
			if (IncludeNumber) units.Add(Unit.Number);
			if (!units.Contains(mUnit))
				units.Add(mUnit);
			mSetting++;
			mUnits.Items.Clear();
			foreach (Unit u in units)
				mUnits.Items.Add(u);
			mUnits.SelectedItem = mUnit;
			mSetting--;
		}

		private static void FormatUnit(object sender, ListControlConvertEventArgs e)
		{
			e.Value = new CssValue(0, (Unit)e.ListItem).ToString().Substring(1);
		}

		private void OnValueChanged()
		{
			if (mSetting == 0 && ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderWidth > 0)
				using (Pen pen = new Pen(BorderColor, BorderWidth))
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}
}
