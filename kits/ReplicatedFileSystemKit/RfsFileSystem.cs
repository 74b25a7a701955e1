using TELTATRO.CoreKit;

namespace TELTATRO.ReplicatedFileSystemKit
{
	/// <summary>
	/// A view of a folder of the project's file system: the project holds one on its root folder
	/// (CatapultProject.RootRfs), and OpenSubsystem gives a view of any folder under it.
	/// </summary>
	public class RfsFileSystem
	{
		private IUrl mRoot;

		public RfsFileSystem(IUrl root)
		{
			mRoot = root;
		}

		/// <summary>
		/// The folder this file system shows.
		/// </summary>
		public IUrl Root { get { return mRoot; } }

		public RfsFileSystem OpenSubsystem(IUrl folder)
		{
			return new RfsFileSystem(folder);
		}
	}
}
