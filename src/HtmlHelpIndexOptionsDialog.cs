/*
 * Shows a fixed-size dialog with a single Binary check box in an Options group and OK and Cancel
 * buttons, and replaces the designer's English texts with localized strings.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using TELTATRO.AppKit;

#endregion

namespace TELTATRO.CatapultSkinEditorKit {
	/// <summary>
	/// The index options of the HTML Help output: of the TOC dialog's options, binary storage is the one an index has too.
	/// </summary>
	public class HtmlHelpIndexOptionsDialog : Dialog {
		private Button mOK;
		private Button mCancel;
		private GroupBox groupBox2;
		private CheckBox sync_attribute_Index_BinaryStorage;

		public HtmlHelpIndexOptionsDialog() {
			InitializeComponent();
		}

		/// <summary>
		/// Calls the base first, then overwrites the texts InitializeComponent set; each S.Get call
		/// pairs a number with the same English text.
		/// </summary>
		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();

			mOK.Text = SharedStrings.DialogOK;
			mCancel.Text = SharedStrings.DialogCancel;
			groupBox2.Text = S.Get( 47, "Options" );
			sync_attribute_Index_BinaryStorage.Text = S.Get( 117, "Binary" );
			Text = S.Get( 371, "Index Options" );
		}

		#region Generated Code

		private void InitializeComponent() {
			this.mOK = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.sync_attribute_Index_BinaryStorage = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mOK
			// 
			this.mOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mOK.Location = new System.Drawing.Point( 97, 80 );
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size( 75, 23 );
			this.mOK.TabIndex = 1;
			this.mOK.Text = "OK";
			// 
			// mCancel
			// 
			this.mCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point( 179, 80 );
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size( 75, 23 );
			this.mCancel.TabIndex = 2;
			this.mCancel.Text = "Cancel";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.sync_attribute_Index_BinaryStorage );
			this.groupBox2.Location = new System.Drawing.Point( 13, 13 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 241, 55 );
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Options";
			// 
			// sync_attribute_Index_BinaryStorage
			// 
			this.sync_attribute_Index_BinaryStorage.AutoSize = true;
			this.sync_attribute_Index_BinaryStorage.Location = new System.Drawing.Point( 7, 22 );
			this.sync_attribute_Index_BinaryStorage.Name = "sync_attribute_Index_BinaryStorage";
			this.sync_attribute_Index_BinaryStorage.Size = new System.Drawing.Size( 55, 17 );
			this.sync_attribute_Index_BinaryStorage.TabIndex = 0;
			this.sync_attribute_Index_BinaryStorage.Text = "Binary";
			// 
			// HtmlHelpIndexOptionsDialog
			// 
			this.AcceptButton = this.mOK;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size( 267, 115 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.mCancel );
			this.Controls.Add( this.mOK );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HtmlHelpIndexOptionsDialog";
			this.Text = "Index Options";
			this.TopMost = true;
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion
	}
}
