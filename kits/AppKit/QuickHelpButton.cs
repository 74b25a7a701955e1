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
			// Mono's buttons draw no text in less than 22 x 22.
			Size = new Size(22, 22);
			TabStop = false;
		}

		public string HelpText { get; set; }

		public string HelpSystemCSHID { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ToolStripDropDown popup = new ToolStripDropDown();
			ToolStripLabel label = new ToolStripLabel() { TextAlign = ContentAlignment.MiddleLeft };
			label.Text = Wrap(HelpText, label.Font, 360);
			popup.Items.Add(label);
			if (!string.IsNullOrEmpty(HelpSystemCSHID))
				popup.Items.Add(SharedStrings.Help, null, delegate { Dialog.ShowHelpTopic(this, HelpSystemCSHID); });
			popup.Closed += delegate { popup.Dispose(); };
			popup.Show(this, new Point(0, Height));
		}

		/// <summary>The text with a line break wherever a line would grow wider than width: tool strip labels do not wrap.</summary>
		private static string Wrap(string text, Font font, int width)
		{
			string wrapped = "", line = "";
			foreach (string word in text.Split(' '))
			{
				if (line.Length > 0 && TextRenderer.MeasureText(line + " " + word, font).Width > width)
				{
					wrapped += line + "\n";
					line = "";
				}
				line += (line.Length > 0 ? " " : "") + word;
			}
			return wrapped + line;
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
