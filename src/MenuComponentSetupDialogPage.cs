/*
 * Setup page for a skin's menu component. It holds a single "Fixed Menu" drop-down inside a "Skin
 * Settings" group box. OnDialogInit fills the drop-down with five entries, each pairing a fixed
 * key with its display text. It also attaches a quick-help button explaining which outputs support
 * the setting. InitLocalizedStrings sets the page, label and group texts, replacing the designer
 * defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.XmlStylesKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.XmlStylesEditorKit;
using TELTATRO.CatapultProjectUserInterfaceKit;
using TELTATRO.CatapultSkinEditorKit;


namespace TELTATRO.CatapultSkinEditorKit {
	public class MenuComponentSetupDialogPage : Dialog {


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox sync_attribute_WebHelpOptions_EnableSticky;
		private System.Windows.Forms.Label lblEnableSticky;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Reached through the caller editor, so reading it requires the page to be opened by a
		/// CatapultSkinEditor.
		/// </summary>
		private CatapultSkinFile SkinFile { get { return ((CatapultSkinEditor)this.FindCallerEditor()).SkinFile; } }

		public MenuComponentSetupDialogPage() {

			InitializeComponent();

		}

		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();
			this.Text = S.Get(289, "Setup");
			this.lblEnableSticky.Text = S.Get(290, "Fixed Menu:");
			this.groupBox1.Text = S.Get(291, "Skin Settings");
		}

		#region dialog methods

		/// <summary>
		/// Entries appear in the order added. Each call pairs a fixed key such as "TabletANDMobile"
		/// with its display text, such as "Tablet &amp; Mobile".
		/// </summary>
		protected override void OnDialogInit(EventArgs e) {

			base.OnDialogInit(e);
			this.AddList(this.sync_attribute_WebHelpOptions_EnableSticky, "None", S.Get(292, "None"));
			this.AddList(this.sync_attribute_WebHelpOptions_EnableSticky, "Web", S.Get(293, "Web"));
			this.AddList(this.sync_attribute_WebHelpOptions_EnableSticky, "TabletANDMobile", S.Get(294, "Tablet & Mobile"));
			this.AddList(this.sync_attribute_WebHelpOptions_EnableSticky, "Mobile", S.Get(295, "Mobile"));
			this.AddList(this.sync_attribute_WebHelpOptions_EnableSticky, "All", S.Get(296, "All"));
			// The help button sits to the right of the drop-down, and its text limits the feature
			// to HTML5 Top Navigation and Side Navigation output.
			QuickHelpButton button = this.CreateQuickHelpButton(this.sync_attribute_WebHelpOptions_EnableSticky, AnchorStyles.Right);
			button.HelpText = S.Get(310, "This feature is only supported in HTML5 Top Navigation and Side Navigation output.");


		}


		#endregion

		#region clean up and UI

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {

			// Only a container that was actually created is disposed.
			if (disposing && this.components != null) {
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.sync_attribute_WebHelpOptions_EnableSticky = new System.Windows.Forms.ComboBox();
            this.lblEnableSticky = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sync_attribute_WebHelpOptions_EnableSticky
            // 
            this.sync_attribute_WebHelpOptions_EnableSticky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_WebHelpOptions_EnableSticky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_WebHelpOptions_EnableSticky.FormattingEnabled = true;
            this.sync_attribute_WebHelpOptions_EnableSticky.Location = new System.Drawing.Point(174, 25);
            this.sync_attribute_WebHelpOptions_EnableSticky.Name = "sync_attribute_WebHelpOptions_EnableSticky";
            this.sync_attribute_WebHelpOptions_EnableSticky.Size = new System.Drawing.Size(155, 21);
            this.sync_attribute_WebHelpOptions_EnableSticky.TabIndex = 0;
            // 
            // lblEnableSticky
            // 
            this.lblEnableSticky.AutoSize = true;
            this.lblEnableSticky.Location = new System.Drawing.Point(12, 28);
            this.lblEnableSticky.Name = "lblEnableSticky";
            this.lblEnableSticky.Size = new System.Drawing.Size(65, 13);
            this.lblEnableSticky.TabIndex = 1;
            this.lblEnableSticky.Text = "Fixed Menu:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblEnableSticky);
            this.groupBox1.Controls.Add(this.sync_attribute_WebHelpOptions_EnableSticky);
            this.groupBox1.Location = new System.Drawing.Point(12, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 74);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Skin Settings";
            // 
            // MenuComponentSetupDialogPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 317);
            this.Controls.Add(this.groupBox1);
            this.Name = "MenuComponentSetupDialogPage";
            this.Text = "MenuComponentSetupDialogPage";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


	}
}
