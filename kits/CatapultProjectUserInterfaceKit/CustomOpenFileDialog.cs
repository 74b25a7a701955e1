using System.ComponentModel;
using System.Windows.Forms;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultProjectUserInterfaceKit
{
	public static class CustomOpenFileDialog
	{
		/// <summary>
		/// Lets the user pick a file inside root (the project's folder when null), starting in folder
		/// with current selected; a file outside root is refused and the dialog stays open. Null when
		/// cancelled.
		/// </summary>
		public static IUrl SelectProjectUrl(Control owner, IUrl folder, IUrl current, string title, string defaultExtension,
			string filter, bool multiSelect, bool showReadOnly, bool checkFileExists, bool checkPathExists, IUrl root, CatapultProject project)
		{
			if (root == null)
				root = project.BaseUrl.ToFolder();

			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = title;
				dialog.Filter = filter;
				dialog.DefaultExt = defaultExtension;
				dialog.InitialDirectory = folder.ToFileSystemPath();
				dialog.FileName = current == null ? "" : current.ToFileSystemPath();
				dialog.Multiselect = multiSelect;
				dialog.ShowReadOnly = showReadOnly;
				dialog.CheckFileExists = checkFileExists;
				dialog.CheckPathExists = checkPathExists;
				dialog.FileOk += delegate (object sender, CancelEventArgs e)
				{
					if (!root.IsPrefixOf(new Url(dialog.FileName)))
					{
						MessageBox.Show(dialog.FileName + "\n\nPlease choose a file inside " + root.ToFileSystemPath() + ".", title);
						e.Cancel = true;
					}
				};
				if (dialog.ShowDialog(owner) != DialogResult.OK)
					return null;
				return new Url(dialog.FileName);
			}
		}
	}
}
