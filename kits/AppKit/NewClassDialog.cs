/*
 * Builds a fixed-size dialog, centred on its parent, with a label, a name box and OK and Cancel
 * buttons. OK starts disabled. A handler on the name box turns OK on whenever the trimmed text is
 * not empty. StringResult gives the caller the trimmed name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Asks for the name of a new style class. OK is enabled only while a name is typed.
	/// </summary>
	public class NewClassDialog : Dialog
	{
		private Label mLabel;
		private TextBox mName;
		private Button mOK;
		private Button mCancel;

		public NewClassDialog()
		{
			mLabel = new Label() { Location = new Point(12, 15), AutoSize = true, Text = "Class name:" };
			mName = new TextBox() { Location = new Point(12, 35), Width = 260, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			mOK = new Button() { Location = new Point(116, 70), Size = new Size(75, 23), Text = SharedStrings.DialogOK, Enabled = false, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			mCancel = new Button() { Location = new Point(197, 70), Size = new Size(75, 23), Text = SharedStrings.DialogCancel, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			// StringResult trims the text before this length test, so input of blanks only, such
			// as "   ", counts as empty and OK stays disabled until a non-blank character is
			// typed.
			mName.TextChanged += (sender, e) => mOK.Enabled = StringResult.Length > 0;

			Text = "New Class";
			ClientSize = new Size(284, 105);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Controls.AddRange(new Control[] { mLabel, mName, mOK, mCancel });
			AcceptButton = mOK;
			CancelButton = mCancel;
		}

		/// <summary>The class name typed, without surrounding blanks.</summary>
		public string StringResult
		{
			get { return mName.Text.Trim(); }
		}
	}
}
