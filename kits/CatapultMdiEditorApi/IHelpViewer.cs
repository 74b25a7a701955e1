using TELTATRO.CoreKit;

namespace TELTATRO.CatapultMdiEditorApi
{
	/// <summary>
	/// The host's help viewer, reached through an editor's ParentEditor.
	/// </summary>
	public interface IHelpViewer
	{
		/// <summary>The help system the viewer shows, or null when there is none.</summary>
		IUrl SourceUrl { get; }
		IUrl DefaultUrl { get; }
	}
}
