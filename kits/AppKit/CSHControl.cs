using System;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>A "?" that opens the help topic its Tag names ("CSH:&lt;topic&gt;").</summary>
	public class CSHControl : Label
	{
		public CSHControl()
		{
			Text = "?";
			Cursor = Cursors.Hand;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Dialog.ShowHelpTopic(this, Tag as string);
		}
	}
}
