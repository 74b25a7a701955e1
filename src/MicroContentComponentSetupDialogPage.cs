/*
 * Setup page for a micro content component. It has one "View Mode" drop-down inside a group box,
 * which is docked to the top of a panel. OnDialogInit adds the three view modes, using each
 * MicroContentComponentViewMode member's name as the entry's key. It then attaches a quick-help
 * button noting that other targets always fall back to plain text. InitLocalizedStrings sets the
 * page, group and label texts.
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
	public class MicroContentComponentSetupDialogPage : Dialog {


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox sync_attribute_MicroContentOptions_ViewMode;
		private System.Windows.Forms.Label lblViewMode;
		private System.Windows.Forms.GroupBox mMicroContentSettings;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Casts the caller editor, so it works only when the page is opened by a
		/// CatapultSkinEditor.
		/// </summary>
		private CatapultSkinFile SkinFile { get { return ((CatapultSkinEditor)this.FindCallerEditor()).SkinFile; } }

		public MicroContentComponentSetupDialogPage() {

			InitializeComponent();
				
		}

		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();
			this.Text = S.Get(335, "Setup");
			this.mMicroContentSettings.Text = S.Get(336, "Micro Content Options");
			this.lblViewMode.Text = S.Get(337, "View Mode:");

		}

		#region dialog methods

		/// <summary>
		/// Keys come from enum ToString, so each stored key equals the member name, for example
		/// "DropDown", while the visible text can differ ("Drop-Down").
		/// </summary>
		protected override void OnDialogInit(EventArgs e) {

			base.OnDialogInit(e);

			this.AddList(this.sync_attribute_MicroContentOptions_ViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(338, "Plain Text"));
			this.AddList(this.sync_attribute_MicroContentOptions_ViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(339, "Drop-Down"));
			this.AddList(this.sync_attribute_MicroContentOptions_ViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(340, "Truncated"));
			// The help button is anchored to the drop-down's right edge so it follows the control
			// when the page is resized.
			QuickHelpButton button = this.CreateQuickHelpButton(this.sync_attribute_MicroContentOptions_ViewMode, AnchorStyles.Right);
			button.HelpText = S.Get(341, "All options are supported in HTML5, Eclipse Help and HTML Help. Other targets will use the 'Plain Text' option always.");
		}


		#endregion

		#region clean up and UI

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {

			// The container is disposed only on an explicit dispose and only if it exists.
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
            this.sync_attribute_MicroContentOptions_ViewMode = new System.Windows.Forms.ComboBox();
            this.lblViewMode = new System.Windows.Forms.Label();
            this.mMicroContentSettings = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mMicroContentSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sync_attribute_MicroContentOptions_ViewMode
            // 
            this.sync_attribute_MicroContentOptions_ViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_MicroContentOptions_ViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_MicroContentOptions_ViewMode.FormattingEnabled = true;
            this.sync_attribute_MicroContentOptions_ViewMode.Location = new System.Drawing.Point(174, 25);
            this.sync_attribute_MicroContentOptions_ViewMode.Name = "sync_attribute_MicroContentOptions_ViewMode";
            this.sync_attribute_MicroContentOptions_ViewMode.Size = new System.Drawing.Size(194, 21);
            this.sync_attribute_MicroContentOptions_ViewMode.TabIndex = 0;
            // 
            // lblViewMode
            // 
            this.lblViewMode.AutoSize = true;
            this.lblViewMode.Location = new System.Drawing.Point(12, 28);
            this.lblViewMode.Name = "lblViewMode";
            this.lblViewMode.Size = new System.Drawing.Size(63, 13);
            this.lblViewMode.TabIndex = 1;
            this.lblViewMode.Text = "View Mode:";
            // 
            // mMicroContentSettings
            // 
            this.mMicroContentSettings.Controls.Add(this.lblViewMode);
            this.mMicroContentSettings.Controls.Add(this.sync_attribute_MicroContentOptions_ViewMode);
            this.mMicroContentSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.mMicroContentSettings.Location = new System.Drawing.Point(0, 0);
            this.mMicroContentSettings.Name = "mMicroContentSettings";
            this.mMicroContentSettings.Size = new System.Drawing.Size(415, 59);
            this.mMicroContentSettings.TabIndex = 2;
            this.mMicroContentSettings.TabStop = false;
            this.mMicroContentSettings.Text = "Micro Content Options";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mMicroContentSettings);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 292);
            this.panel1.TabIndex = 4;
            // 
            // MicroContentComponentSetupDialogPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 349);
            this.Controls.Add(this.panel1);
            this.Name = "MicroContentComponentSetupDialogPage";
            this.Text = "Micro Content Setup";
            this.mMicroContentSettings.ResumeLayout(false);
            this.mMicroContentSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


	}
}
