using System.Windows.Forms;
using TELTATRO.CoreKit;

namespace TELTATRO.FileBrowserKit
{
	/// <summary>
	/// A folder or file in a FileBrowser's tree. A folder's entries are read when Loaded is false and the folder
	/// is expanded or looked into.
	/// </summary>
	public class FileBrowserNode : TreeNode
	{
		public IUrl Url { get; internal set; }
		public bool IsFolder { get; internal set; }
		internal bool Loaded { get; set; }

		/// <summary>
		/// A read-only node cannot be renamed or deleted.
		/// </summary>
		public virtual bool ReadOnly
		{
			get { return false; }
		}
	}

	public class ReadOnlyGenericFileBrowserNode : FileBrowserNode
	{
		public override bool ReadOnly
		{
			get { return true; }
		}
	}
}
