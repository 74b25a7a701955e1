// Stand-in for the host's help-topic editor, which F1 opens: it shows the text of a topic file of the help folder
// (see HelpViewer.cs) in a read-only text box.
using System.IO;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.HelpViewerKit
{
	public class HelpTopicEditor : Editor
	{
		private TopicView mView = new TopicView();

		public override bool Opens(string openAs)
		{
			return openAs == "helptopic";
		}

		public override IPaneView PaneView
		{
			get { return mView; }
		}

		public override void Open(IUrl url)
		{
			mView.Lines = File.ReadAllLines(url.ToFileSystemPath());
			CurrentUrl = url;
		}

		private class TopicView : TextBox, IPaneView
		{
			public TopicView()
			{
				Multiline = true;
				ReadOnly = true;
				ScrollBars = ScrollBars.Vertical;
				Dock = DockStyle.Fill;
			}
		}
	}
}
