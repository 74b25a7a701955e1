using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>User alerts: Format prepares the message, a Report call shows it.</summary>
	public static class UA
	{
		private static string mMessage;

		/// <summary>While set, nothing is shown and no focus moves: a dialog asks its validation whether it would pass.</summary>
		internal static bool Quiet;

		public static void Format(string format, params object[] args)
		{
			mMessage = args.Length == 0 ? format : string.Format(format, args);
		}

		public static void ReportException()
		{
			Report(MessageBoxIcon.Error);
		}

		public static void ReportWarning()
		{
			Report(MessageBoxIcon.Warning);
		}

		private static void Report(MessageBoxIcon icon)
		{
			if (!Quiet)
				MessageBox.Show(mMessage, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, icon);
		}
	}
}
