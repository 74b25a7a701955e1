using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>Captions that many dialogs share, looked up in the string table of this type.</summary>
	public static class SharedStrings
	{
		public static string DialogOK
		{
			get { return StringManager.Get(typeof(SharedStrings), 1, "OK"); }
		}

		public static string DialogCancel
		{
			get { return StringManager.Get(typeof(SharedStrings), 2, "Cancel"); }
		}

		public static string None
		{
			get { return StringManager.Get(typeof(SharedStrings), 3, "None"); }
		}

		public static string Refresh
		{
			get { return StringManager.Get(typeof(SharedStrings), 4, "Refresh"); }
		}

		public static string Help
		{
			get { return StringManager.Get(typeof(SharedStrings), 6, "Help"); }
		}

		/// <summary>The colour entry that keeps the value as it is.</summary>
		public static string AsIsCaption
		{
			get { return StringManager.Get(typeof(SharedStrings), 5, "(As Is)"); }
		}
	}
}
