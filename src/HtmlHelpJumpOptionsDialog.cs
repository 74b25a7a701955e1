/*
 * Lays out two matching groups, Jump1 and Jump2, each with a caption box above a URL box, over OK
 * and Cancel buttons, and localizes their texts.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using TELTATRO.AppKit;

#endregion

namespace TELTATRO.CatapultSkinEditorKit {
	/// <summary>
	/// The caption and the link of the Jump1 and Jump2 buttons of the HTML Help window.
	/// </summary>
	public class HtmlHelpJumpOptionsDialog : Dialog {
		private Button mOK;
		private Button mCancel;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox sync_attribute_HtmlHelpOptions_Jump1Text;
		private TextBox sync_attribute_HtmlHelpOptions_Jump1Url;
		private TextBox sync_attribute_HtmlHelpOptions_Jump2Text;
		private TextBox sync_attribute_HtmlHelpOptions_Jump2Url;

		public HtmlHelpJumpOptionsDialog() {
			InitializeComponent();
		}

		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();

			mOK.Text = SharedStrings.DialogOK;
			mCancel.Text = SharedStrings.DialogCancel;
			groupBox1.Text = S.Get( 71, "Jump1" );
			groupBox2.Text = S.Get( 72, "Jump2" );
			// The second group repeats the first group's labels, so label1 and label3 share the
			// caption text and label2 and label4 share the URL text.
			label1.Text = label3.Text = S.Get( 367, "Caption:" );
			label2.Text = label4.Text = S.Get( 368, "URL:" );
			Text = S.Get( 370, "Jump Button Options" );
		}

		#region Generated Code

		/// <summary>
		/// Both groups use the same inner coordinates, because each control's Location is relative
		/// to the group box that holds it.
		/// </summary>
		private void InitializeComponent() {
			this.mOK = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.sync_attribute_HtmlHelpOptions_Jump1Text = new System.Windows.Forms.TextBox();
			this.sync_attribute_HtmlHelpOptions_Jump1Url = new System.Windows.Forms.TextBox();
			this.sync_attribute_HtmlHelpOptions_Jump2Text = new System.Windows.Forms.TextBox();
			this.sync_attribute_HtmlHelpOptions_Jump2Url = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mOK
			// 
			this.mOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mOK.Location = new System.Drawing.Point( 197, 186 );
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size( 75, 23 );
			this.mOK.TabIndex = 2;
			this.mOK.Text = "OK";
			// 
			// mCancel
			// 
			this.mCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point( 279, 186 );
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size( 75, 23 );
			this.mCancel.TabIndex = 3;
			this.mCancel.Text = "Cancel";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.label1 );
			this.groupBox1.Controls.Add( this.sync_attribute_HtmlHelpOptions_Jump1Text );
			this.groupBox1.Controls.Add( this.label2 );
			this.groupBox1.Controls.Add( this.sync_attribute_HtmlHelpOptions_Jump1Url );
			this.groupBox1.Location = new System.Drawing.Point( 13, 13 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 341, 78 );
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Jump1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.label3 );
			this.groupBox2.Controls.Add( this.sync_attribute_HtmlHelpOptions_Jump2Text );
			this.groupBox2.Controls.Add( this.label4 );
			this.groupBox2.Controls.Add( this.sync_attribute_HtmlHelpOptions_Jump2Url );
			this.groupBox2.Location = new System.Drawing.Point( 13, 97 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 341, 78 );
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Jump2";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 7, 22 );
			this.label1.Name = "label1";
			this.label1.Text = "Caption:";
			// 
			// sync_attribute_HtmlHelpOptions_Jump1Text
			// 
			this.sync_attribute_HtmlHelpOptions_Jump1Text.Location = new System.Drawing.Point( 70, 19 );
			this.sync_attribute_HtmlHelpOptions_Jump1Text.Name = "sync_attribute_HtmlHelpOptions_Jump1Text";
			this.sync_attribute_HtmlHelpOptions_Jump1Text.Size = new System.Drawing.Size( 260, 20 );
			this.sync_attribute_HtmlHelpOptions_Jump1Text.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 7, 48 );
			this.label2.Name = "label2";
			this.label2.Text = "URL:";
			// 
			// sync_attribute_HtmlHelpOptions_Jump1Url
			// 
			this.sync_attribute_HtmlHelpOptions_Jump1Url.Location = new System.Drawing.Point( 70, 45 );
			this.sync_attribute_HtmlHelpOptions_Jump1Url.Name = "sync_attribute_HtmlHelpOptions_Jump1Url";
			this.sync_attribute_HtmlHelpOptions_Jump1Url.Size = new System.Drawing.Size( 260, 20 );
			this.sync_attribute_HtmlHelpOptions_Jump1Url.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 7, 22 );
			this.label3.Name = "label3";
			this.label3.Text = "Caption:";
			// 
			// sync_attribute_HtmlHelpOptions_Jump2Text
			// 
			this.sync_attribute_HtmlHelpOptions_Jump2Text.Location = new System.Drawing.Point( 70, 19 );
			this.sync_attribute_HtmlHelpOptions_Jump2Text.Name = "sync_attribute_HtmlHelpOptions_Jump2Text";
			this.sync_attribute_HtmlHelpOptions_Jump2Text.Size = new System.Drawing.Size( 260, 20 );
			this.sync_attribute_HtmlHelpOptions_Jump2Text.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 7, 48 );
			this.label4.Name = "label4";
			this.label4.Text = "URL:";
			// 
			// sync_attribute_HtmlHelpOptions_Jump2Url
			// 
			this.sync_attribute_HtmlHelpOptions_Jump2Url.Location = new System.Drawing.Point( 70, 45 );
			this.sync_attribute_HtmlHelpOptions_Jump2Url.Name = "sync_attribute_HtmlHelpOptions_Jump2Url";
			this.sync_attribute_HtmlHelpOptions_Jump2Url.Size = new System.Drawing.Size( 260, 20 );
			this.sync_attribute_HtmlHelpOptions_Jump2Url.TabIndex = 1;
			// 
			// HtmlHelpJumpOptionsDialog
			// 
			this.AcceptButton = this.mOK;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size( 367, 221 );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.mCancel );
			this.Controls.Add( this.mOK );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HtmlHelpJumpOptionsDialog";
			this.Text = "Jump Button Options";
			this.TopMost = true;
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion
	}
}
