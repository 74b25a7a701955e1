// Stand-in for the host editor that owns the help viewer: the skin editor's ParentEditor (and so its RootEditor).
// It answers HelpViewer and LookupCSHID from the help folder resources/Help/, and opens "helptopic" urls in one
// HelpTopicEditor shown in a window of its own.
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CoreKit;

namespace TELTATRO.HelpViewerKit
{
	public class HelpHostEditor : Editor
	{
		private HelpViewer mHelpViewer = new HelpViewer(new Url("resources:Help/"));

		public override IHelpViewer HelpViewer
		{
			get { return mHelpViewer; }
		}

		public override IUrl LookupCSHID(string id)
		{
			return mHelpViewer.LookupCSHID(id);
		}

		/// <summary>
		/// A "helptopic" url is opened in the contained topic editor, which is made on first use; the base then
		/// brings it to front.
		/// </summary>
		public override void OpenContainedEditor(Url url, bool activate)
		{
			if (url.OpenAs == "helptopic")
			{
				Editor editor = ContainedEditors.Find(e => e.Opens("helptopic"));
				if (editor == null)
				{
					editor = new HelpTopicEditor() { ParentEditor = this };
					ContainedEditors.Add(editor);
					Form window = new Form() { Text = "Help", ClientSize = new Size(520, 400) };
					window.Controls.Add((Control)editor.PaneView);
					// Closing by the user hides the window, so that the editor can show it again.
					window.FormClosing += (sender, e) =>
					{
						if (e.CloseReason == CloseReason.UserClosing)
						{
							e.Cancel = true;
							window.Hide();
						}
					};
				}
				editor.Open(url);
			}
			base.OpenContainedEditor(url, activate);
		}
	}
}
