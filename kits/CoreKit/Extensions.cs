using System;
using System.Drawing;

namespace TELTATRO.CoreKit
{
	public static class StringExtensions
	{
		/// <summary>Case-insensitive equality; either side may be null.</summary>
		public static bool EqualsIgnoreCase(this string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}
	}

	public static class SizeExtensions
	{
		/// <summary>True when a is at least as wide and as high as b.</summary>
		public static bool GreaterThanOrEqual(this Size a, Size b)
		{
			return a.Width >= b.Width && a.Height >= b.Height;
		}
	}
}
