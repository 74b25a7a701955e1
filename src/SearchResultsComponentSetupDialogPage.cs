/*
 * Setup page for a search results component. It offers two drop-downs, one for featured snippets
 * and one for the knowledge panel, placed in a group box docked at the top of a panel.
 * OnDialogInit fills both with the same three MicroContentComponentViewMode entries, keyed by
 * member name. Each entry's display text has its own S.Get id per drop-down, so the two lists can
 * be translated independently. Unlike the micro content page, no quick-help button is attached
 * here.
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
	public class SearchResultsComponentSetupDialogPage : Dialog {


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode;
		private System.Windows.Forms.Label lblFeaturedSnippetsViewMode;
		private System.Windows.Forms.GroupBox mMicroContentSettings;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblKnowledgePanelViewMode;
		private System.Windows.Forms.ComboBox sync_attribute_MicroContentOptions_KnowledgePanelViewMode;
        /// <summary>
        /// Only usable when the caller editor is a CatapultSkinEditor, because the cast would
        /// otherwise throw.
        /// </summary>
        private CatapultSkinFile SkinFile { get { return ((CatapultSkinEditor)this.FindCallerEditor()).SkinFile; } }

		public SearchResultsComponentSetupDialogPage() {

			InitializeComponent();

		}

		/// <summary>
		/// Replaces the designer's English texts for the page title, group box and both labels.
		/// </summary>
		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();
			this.Text = S.Get(325, "Setup");
			this.mMicroContentSettings.Text = S.Get(326, "Micro Content Options");
			this.lblFeaturedSnippetsViewMode.Text = S.Get(327, "Featured Snippets View Mode:");
			this.lblKnowledgePanelViewMode.Text = S.Get(328, "Knowledge Panel View Mode:");
		}

		#region dialog methods

		protected override void OnDialogInit(EventArgs e) {

			base.OnDialogInit(e);

			// The two lists are built identically; changing the offered modes means editing both
			// groups of calls.
			this.AddList(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(329, "Plain Text"));
			this.AddList(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(330, "Drop-Down"));
			this.AddList(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(331, "Truncated"));
			// Knowledge panel entries use ids 332 to 334, separate from the 329 to 331 used by the
			// featured snippets list.
			this.AddList(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(332, "Plain Text"));
			this.AddList(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(333, "Drop-Down"));
			this.AddList(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(334, "Truncated"));


		}


		#endregion

		#region clean up and UI

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {

			// The container is released only when disposing managed resources and when it was
			// created.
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
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode = new System.Windows.Forms.ComboBox();
            this.lblFeaturedSnippetsViewMode = new System.Windows.Forms.Label();
            this.mMicroContentSettings = new System.Windows.Forms.GroupBox();
            this.lblKnowledgePanelViewMode = new System.Windows.Forms.Label();
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mMicroContentSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode
            // 
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.FormattingEnabled = true;
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Location = new System.Drawing.Point(212, 25);
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Name = "sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode";
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Size = new System.Drawing.Size(185, 21);
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.TabIndex = 0;
            // 
            // lblFeaturedSnippetsViewMode
            // 
            this.lblFeaturedSnippetsViewMode.AutoSize = true;
            this.lblFeaturedSnippetsViewMode.Location = new System.Drawing.Point(12, 28);
            this.lblFeaturedSnippetsViewMode.Name = "lblFeaturedSnippetsViewMode";
            this.lblFeaturedSnippetsViewMode.Size = new System.Drawing.Size(152, 13);
            this.lblFeaturedSnippetsViewMode.TabIndex = 1;
            this.lblFeaturedSnippetsViewMode.Text = "Featured Snippets View Mode:";
            // 
            // mMicroContentSettings
            // 
            this.mMicroContentSettings.Controls.Add(this.lblKnowledgePanelViewMode);
            this.mMicroContentSettings.Controls.Add(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode);
            this.mMicroContentSettings.Controls.Add(this.lblFeaturedSnippetsViewMode);
            this.mMicroContentSettings.Controls.Add(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode);
            this.mMicroContentSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.mMicroContentSettings.Location = new System.Drawing.Point(0, 0);
            this.mMicroContentSettings.Name = "mMicroContentSettings";
            this.mMicroContentSettings.Size = new System.Drawing.Size(415, 96);
            this.mMicroContentSettings.TabIndex = 2;
            this.mMicroContentSettings.TabStop = false;
            this.mMicroContentSettings.Text = "Micro Content Options";
            // 
            // lblKnowledgePanelViewMode
            // 
            this.lblKnowledgePanelViewMode.AutoSize = true;
            this.lblKnowledgePanelViewMode.Location = new System.Drawing.Point(12, 57);
            this.lblKnowledgePanelViewMode.Name = "lblKnowledgePanelViewMode";
            this.lblKnowledgePanelViewMode.Size = new System.Drawing.Size(149, 13);
            this.lblKnowledgePanelViewMode.TabIndex = 3;
            this.lblKnowledgePanelViewMode.Text = "Knowledge Panel View Mode:";
            // 
            // sync_attribute_MicroContentOptions_KnowledgePanelViewMode
            // 
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.FormattingEnabled = true;
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Location = new System.Drawing.Point(212, 54);
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Name = "sync_attribute_MicroContentOptions_KnowledgePanelViewMode";
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Size = new System.Drawing.Size(185, 21);
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mMicroContentSettings);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 292);
            this.panel1.TabIndex = 4;
            // 
            // SearchResultsComponentSetupDialogPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 349);
            this.Controls.Add(this.panel1);
            this.Name = "SearchResultsComponentSetupDialogPage";
            this.Text = "Search Results Setup";
            this.mMicroContentSettings.ResumeLayout(false);
            this.mMicroContentSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


	}
}
