using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A small "?" button; a click shows HelpText in a pop-up, with a Help entry that opens the
	/// HelpSystemCSHID topic when one is set.
	/// </summary>
	public class QuickHelpButton : Button
	{
		public QuickHelpButton()
		{
			Text = "?";
			Size = new Size(18, 18);
			TabStop = false;
		}

		public string HelpText { get; set; }

		public string HelpSystemCSHID { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ToolStripDropDown popup = new ToolStripDropDown();
			popup.Items.Add(new ToolStripLabel(HelpText) { AutoSize = false, Size = TextRenderer.MeasureText(HelpText, Font, new Size(360, 0), TextFormatFlags.WordBreak) });
			if (!string.IsNullOrEmpty(HelpSystemCSHID))
				popup.Items.Add(SharedStrings.Help, null, delegate { Dialog.ShowHelpTopic(this, HelpSystemCSHID); });
			popup.Closed += delegate { popup.Dispose(); };
			popup.Show(this, new Point(0, Height));
		}
	}

	public class QuickHelpFlatButton : QuickHelpButton
	{
		public QuickHelpFlatButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
		}
	}
}
