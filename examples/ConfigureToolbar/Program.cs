using System;
using System.IO;
using System.Windows.Forms;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.CoreKit;

namespace TELTATRO.ConfigureToolbar
{
	/// <summary>
	/// An example caller of the Configure Toolbar dialog, as the host's callers use it: it opens the dialog on the
	/// skin file and the button list (space-separated, or "inherit") given on the command line, and prints what the
	/// user chose: "OK" and the list, or "Cancel".
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 2 || !File.Exists(args[0]))
			{
				Console.Error.WriteLine("usage: ConfigureToolbar.exe <skin file> <buttons, space-separated, or inherit>");
				return 1;
			}
			System.Windows.Forms.Application.EnableVisualStyles();
			using (EditToolbarDialog dialog = new EditToolbarDialog() { SkinUrl = new Url(Path.GetFullPath(args[0])), CurrentValue = args[1] })
				Console.WriteLine(dialog.Run(null) == DialogResult.OK ? "OK " + dialog.CurrentValue : "Cancel");
			return 0;
		}
	}
}
