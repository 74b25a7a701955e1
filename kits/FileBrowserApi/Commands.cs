using TELTATRO.AppKit;

namespace TELTATRO.FileBrowserApi
{
	/// <summary>
	/// Switches a file browser between its folder tree and a flat list of all its files (a checked command).
	/// </summary>
	public class ViewToggleAllFilesCommand : Command
	{
		public ViewToggleAllFilesCommand() : base("All Files")
		{
		}
	}

	/// <summary>
	/// Opens the file selected in a file browser; the browser runs it when a file is activated.
	/// </summary>
	public class ViewOpenSelectionCommand : Command
	{
		public ViewOpenSelectionCommand() : base("Open")
		{
		}
	}
}
