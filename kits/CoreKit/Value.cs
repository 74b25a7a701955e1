using System;
using System.Globalization;

namespace TELTATRO.CoreKit
{
	/// <summary>CSS units; Px is another name for Pixel, Number is a plain number.</summary>
	public enum Unit
	{
		Pixel,
		Px = Pixel,
		Point,
		Pica,
		Inch,
		Centimeter,
		Millimeter,
		Em,
		Ex,
		Percentage,
		ViewportWidth,
		ViewportHeight,
		Number
	}

	/// <summary>
	/// A CSS length such as "400px", and the text form of other attribute values.
	/// </summary>
	public class Value
	{
		// In the order of Unit.
		private static readonly string[] Suffixes = { "px", "pt", "pc", "in", "cm", "mm", "em", "ex", "%", "vw", "vh", "" };

		public Value(decimal number, Unit unit)
		{
			Number = number;
			Unit = unit;
		}

		public decimal Number { get; private set; }
		public Unit Unit { get; private set; }

		/// <summary>Reads "12px", "1.5em", "50%" or "3"; null when text is not a length.</summary>
		public static Value TryParse(string text)
		{
			text = text.Trim();
			for (int i = 0; i < Suffixes.Length; i++)
			{
				decimal number;
				if (text.EndsWith(Suffixes[i], StringComparison.OrdinalIgnoreCase)
					&& decimal.TryParse(text.Substring(0, text.Length - Suffixes[i].Length), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
					return new Value(number, (Unit)i);
			}
			return null;
		}

		public override string ToString()
		{
			return Number.ToString(CultureInfo.InvariantCulture) + Suffixes[(int)Unit];
		}

		/// <summary>"true" or "false", as attributes store booleans.</summary>
		public static string GetStringValue(bool b)
		{
			return b ? "true" : "false";
		}

		/// <summary>A bool, or a string that reads as one (any case); else defaultValue.</summary>
		public static bool GetBooleanValue(object value, bool defaultValue)
		{
			bool result;
			if (value is bool)
				return (bool)value;
			return value is string && bool.TryParse((string)value, out result) ? result : defaultValue;
		}
	}
}
