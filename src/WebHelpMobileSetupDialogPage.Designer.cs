using System;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.AppKit.PanelDesigner.App;
using System.ComponentModel;

namespace TELTATRO.CatapultSkinEditorKit
{
	partial class WebHelpMobileSetupDialogPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.sync_attribute_EnableSubItemsIndex = new System.Windows.Forms.CheckBox();
			this.sync_attribute_EnableSubItemsToc = new System.Windows.Forms.CheckBox();
			this.sync_attribute_EnableSubItemsBrowseSequence = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// sync_attribute_EnableSubItemsIndex
			// 
			this.sync_attribute_EnableSubItemsIndex.AutoSize = true;
			this.sync_attribute_EnableSubItemsIndex.Location = new System.Drawing.Point(12, 64);
			this.sync_attribute_EnableSubItemsIndex.Name = "sync_attribute_EnableSubItemsIndex";
			this.sync_attribute_EnableSubItemsIndex.Size = new System.Drawing.Size(270, 17);
			this.sync_attribute_EnableSubItemsIndex.TabIndex = 2;
			this.sync_attribute_EnableSubItemsIndex.Text = "Display number of linked topics next to Index entries";
			this.sync_attribute_EnableSubItemsIndex.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_EnableSubItemsToc
			// 
			this.sync_attribute_EnableSubItemsToc.AutoSize = true;
			this.sync_attribute_EnableSubItemsToc.Location = new System.Drawing.Point(12, 12);
			this.sync_attribute_EnableSubItemsToc.Name = "sync_attribute_EnableSubItemsToc";
			this.sync_attribute_EnableSubItemsToc.Size = new System.Drawing.Size(251, 17);
			this.sync_attribute_EnableSubItemsToc.TabIndex = 0;
			this.sync_attribute_EnableSubItemsToc.Text = "Display number of sub-items next to TOC entries";
			this.sync_attribute_EnableSubItemsToc.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_EnableSubItemsBrowseSequence
			// 
			this.sync_attribute_EnableSubItemsBrowseSequence.AutoSize = true;
			this.sync_attribute_EnableSubItemsBrowseSequence.Location = new System.Drawing.Point(12, 38);
			this.sync_attribute_EnableSubItemsBrowseSequence.Name = "sync_attribute_EnableSubItemsBrowseSequence";
			this.sync_attribute_EnableSubItemsBrowseSequence.Size = new System.Drawing.Size(316, 17);
			this.sync_attribute_EnableSubItemsBrowseSequence.TabIndex = 1;
			this.sync_attribute_EnableSubItemsBrowseSequence.Text = "Display number of sub-items next to Browse Sequence entries";
			this.sync_attribute_EnableSubItemsBrowseSequence.UseVisualStyleBackColor = true;
			// 
			// WebHelpMobileSetupDialogPage
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(100, 0);
			this.ClientSize = new System.Drawing.Size(456, 98);
			this.Controls.Add(this.sync_attribute_EnableSubItemsBrowseSequence);
			this.Controls.Add(this.sync_attribute_EnableSubItemsIndex);
			this.Controls.Add(this.sync_attribute_EnableSubItemsToc);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(100, 100);
			this.Name = "WebHelpMobileSetupDialogPage";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Options";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox sync_attribute_EnableSubItemsIndex;
		private System.Windows.Forms.CheckBox sync_attribute_EnableSubItemsToc;
		private System.Windows.Forms.CheckBox sync_attribute_EnableSubItemsBrowseSequence;
		#endregion
	}
}
