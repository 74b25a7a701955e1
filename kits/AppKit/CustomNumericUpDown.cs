using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	public class CustomNumericUpDown : NumericUpDown
	{
		/// <summary>The number; a value outside the range widens it, as the designer sets it before the range.</summary>
		public decimal DecimalValue
		{
			get { return Value; }
			set
			{
				if (value > Maximum)
					Maximum = value;
				if (value < Minimum)
					Minimum = value;
				Value = value;
			}
		}

		/// <summary>The number shown when several objects with different values are edited.</summary>
		public decimal MultiPropertyValue { get; set; }
	}
}
