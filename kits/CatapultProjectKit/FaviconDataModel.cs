using System.Collections.Generic;
using System.Drawing;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// The image sizes a favicon component writes. Tile minimums are the tile sizes at 1.8 scale
	/// (the wide tile is 558 x 270).
	/// </summary>
	public static class FaviconDataModel
	{
		public const string SizeUnit = "px";

		public static Size SmallBrowserIconSize { get; } = new Size(16, 16);
		public static Size MediumBrowserIconSize { get; } = new Size(32, 32);
		public static Size LargeBrowserIconSize { get; } = new Size(96, 96);

		/// <summary>
		/// Largest first: the page takes the first size the main image covers.
		/// </summary>
		public static IEnumerable<Size> TouchIconSizes { get; } = new[] { new Size(180, 180), new Size(152, 152), new Size(120, 120) };
		public static Size SmallTouchIconSize { get; } = new Size(120, 120);

		public static Size MinimumSmallTileSize { get; } = new Size(128, 128);
		public static Size MinimumMediumTileSize { get; } = new Size(270, 270);
		public static Size MinimumLargeTileSize { get; } = new Size(558, 558);
	}

	public static class Favicon
	{
		/// <summary>
		/// The stored image value meaning "made from the main image".
		/// </summary>
		public const string GeneratedString = "Generated";
	}
}
