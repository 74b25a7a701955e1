/*
 * Shows a resizable dialog whose only editor is a multiline, unwrapped, monospaced text box,
 * exposed through Script for the caller to fill and read.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using TELTATRO.AppKit;

#endregion

namespace TELTATRO.CatapultSkinEditorKit {
	/// <summary>
	/// Edits the script that a toolbar runs; its caller copies the text in and, on OK, back out.
	/// </summary>
	public class ToolbarScriptDialog : Dialog {
		private Button mOK;
		private Button mCancel;
		private TextBox mScript;

		public ToolbarScriptDialog() {
			InitializeComponent();
		}

		/// <summary>
		/// Returns the control itself rather than its text, so the caller gets and sets Text
		/// directly.
		/// </summary>
		public TextBox Script {
			get { return mScript; }
		}

		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();

			mOK.Text = SharedStrings.DialogOK;
			mCancel.Text = SharedStrings.DialogCancel;
			Text = S.Get( 369, "Toolbar Script" );
		}

		#region Generated Code

		/// <summary>
		/// AcceptsReturn and AcceptsTab let Enter and Tab go into the script instead of pressing OK
		/// or moving focus.
		/// </summary>
		private void InitializeComponent() {
			this.mOK = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			this.mScript = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mOK
			// 
			this.mOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mOK.Location = new System.Drawing.Point( 317, 276 );
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size( 75, 23 );
			this.mOK.TabIndex = 1;
			this.mOK.Text = "OK";
			// 
			// mCancel
			// 
			this.mCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point( 399, 276 );
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size( 75, 23 );
			this.mCancel.TabIndex = 2;
			this.mCancel.Text = "Cancel";
			// 
			// mScript
			// 
			this.mScript.AcceptsReturn = true;
			this.mScript.AcceptsTab = true;
			this.mScript.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mScript.Font = new System.Drawing.Font( "Courier New", 9F );
			this.mScript.Location = new System.Drawing.Point( 13, 13 );
			this.mScript.Multiline = true;
			this.mScript.Name = "mScript";
			this.mScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.mScript.Size = new System.Drawing.Size( 461, 251 );
			this.mScript.TabIndex = 0;
			this.mScript.WordWrap = false;
			// 
			// ToolbarScriptDialog
			// 
			this.AcceptButton = this.mOK;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size( 487, 311 );
			this.Controls.Add( this.mScript );
			this.Controls.Add( this.mCancel );
			this.Controls.Add( this.mOK );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 300, 200 );
			this.Name = "ToolbarScriptDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Toolbar Script";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion
	}
}
