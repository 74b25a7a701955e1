namespace TELTATRO.CatapultSkinEditorKit
{
    partial class HtmlHelpSetupDialogPage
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (mImageList != null)
                    mImageList.Dispose();
                mImageList = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sync_attribute_HtmlHelpOptions_Buttons = new System.Windows.Forms.CheckedListBox();
            this.mPreview = new System.Windows.Forms.Panel();
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions = new System.Windows.Forms.CheckBox();
            this.mJumpOptions = new System.Windows.Forms.Button();
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup = new System.Windows.Forms.CheckBox();
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane = new System.Windows.Forms.CheckBox();
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar = new System.Windows.Forms.CheckBox();
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth = new System.Windows.Forms.NumericUpDown();
            this.mTocOptions = new System.Windows.Forms.Button();
            this.mIndexOptions = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ToolbarInTopic = new System.Windows.Forms.CheckBox();
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // sync_attribute_HtmlHelpOptions_Buttons
            // 
            this.sync_attribute_HtmlHelpOptions_Buttons.CheckOnClick = true;
            this.sync_attribute_HtmlHelpOptions_Buttons.FormattingEnabled = true;
            this.sync_attribute_HtmlHelpOptions_Buttons.IntegralHeight = false;
            this.sync_attribute_HtmlHelpOptions_Buttons.Location = new System.Drawing.Point(9, 21);
            this.sync_attribute_HtmlHelpOptions_Buttons.Name = "sync_attribute_HtmlHelpOptions_Buttons";
            this.sync_attribute_HtmlHelpOptions_Buttons.Size = new System.Drawing.Size(133, 347);
            this.sync_attribute_HtmlHelpOptions_Buttons.TabIndex = 0;
            // 
            // mPreview
            // 
            this.mPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mPreview.Location = new System.Drawing.Point(12, 391);
            this.mPreview.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.mPreview.Name = "mPreview";
            this.mPreview.Size = new System.Drawing.Size(534, 70);
            this.mPreview.TabIndex = 4;
            // 
            // sync_attribute_HtmlHelpOptions_EnableButtonCaptions
            // 
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Checked = true;
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Location = new System.Drawing.Point(13, 19);
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Name = "sync_attribute_HtmlHelpOptions_EnableButtonCaptions";
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Size = new System.Drawing.Size(136, 17);
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.TabIndex = 0;
            this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Text = "Display button captions";
            // 
            // mJumpOptions
            // 
            this.mJumpOptions.Location = new System.Drawing.Point(13, 39);
            this.mJumpOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.mJumpOptions.Name = "mJumpOptions";
            this.mJumpOptions.Size = new System.Drawing.Size(223, 23);
            this.mJumpOptions.TabIndex = 1;
            this.mJumpOptions.Text = "Jump Button Options...";
            // 
            // sync_attribute_HtmlHelpOptions_HideNavigationOnStartup
            // 
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.Location = new System.Drawing.Point(13, 19);
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.Name = "sync_attribute_HtmlHelpOptions_HideNavigationOnStartup";
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.Size = new System.Drawing.Size(182, 17);
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.TabIndex = 0;
            this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.Text = "Hide Navigation Pane on Startup";
            // 
            // sync_attribute_HtmlHelpOptions_AutoShowNavigationPane
            // 
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.Location = new System.Drawing.Point(13, 42);
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.Name = "sync_attribute_HtmlHelpOptions_AutoShowNavigationPane";
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.Size = new System.Drawing.Size(223, 17);
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.TabIndex = 1;
            this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.Text = "Automatically show/hide Navigation Pane";
            // 
            // sync_attribute_HtmlHelpOptions_ShowMenuBar
            // 
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar.Location = new System.Drawing.Point(13, 42);
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar.Name = "sync_attribute_HtmlHelpOptions_ShowMenuBar";
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar.Size = new System.Drawing.Size(102, 17);
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar.TabIndex = 1;
            this.sync_attribute_HtmlHelpOptions_ShowMenuBar.Text = "Show Menu Bar";
            // 
            // sync_attribute_HtmlHelpOptions_TopmostWindowStyle
            // 
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle.Location = new System.Drawing.Point(13, 19);
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle.Name = "sync_attribute_HtmlHelpOptions_TopmostWindowStyle";
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle.Size = new System.Drawing.Size(157, 17);
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle.TabIndex = 0;
            this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle.Text = "Use Topmost Window Style";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Navigation Pane Width:";
            // 
            // sync_attribute_HtmlHelpOptions_NavigationPaneWidth
            // 
            this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth.Location = new System.Drawing.Point(179, 65);
            this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth.Name = "sync_attribute_HtmlHelpOptions_NavigationPaneWidth";
            this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth.Size = new System.Drawing.Size(53, 20);
            this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth.TabIndex = 3;
            // 
            // mTocOptions
            // 
            this.mTocOptions.Location = new System.Drawing.Point(13, 134);
            this.mTocOptions.Name = "mTocOptions";
            this.mTocOptions.Size = new System.Drawing.Size(184, 23);
            this.mTocOptions.TabIndex = 5;
            this.mTocOptions.Text = "TOC Options...";
            // 
            // mIndexOptions
            // 
            this.mIndexOptions.Location = new System.Drawing.Point(13, 163);
            this.mIndexOptions.Name = "mIndexOptions";
            this.mIndexOptions.Size = new System.Drawing.Size(184, 23);
            this.mIndexOptions.TabIndex = 6;
            this.mIndexOptions.Text = "Index Options...";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition);
            this.groupBox1.Controls.Add(this.sync_attribute_ToolbarInTopic);
            this.groupBox1.Controls.Add(this.sync_attribute_HtmlHelpOptions_AdvancedSearch);
            this.groupBox1.Controls.Add(this.sync_attribute_HtmlHelpOptions_TopmostWindowStyle);
            this.groupBox1.Controls.Add(this.sync_attribute_HtmlHelpOptions_ShowMenuBar);
            this.groupBox1.Controls.Add(this.mIndexOptions);
            this.groupBox1.Controls.Add(this.mTocOptions);
            this.groupBox1.Location = new System.Drawing.Point(166, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 194);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Misc Options";
            // 
            // sync_attribute_HtmlHelpOptions_SaveUserWindowPosition
            // 
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.Location = new System.Drawing.Point(13, 88);
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.Name = "sync_attribute_HtmlHelpOptions_SaveUserWindowPosition";
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.Size = new System.Drawing.Size(253, 17);
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.TabIndex = 3;
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.Text = "Save user defined window position after first use";
            this.sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_ToolbarInTopic
            // 
            this.sync_attribute_ToolbarInTopic.AutoSize = true;
            this.sync_attribute_ToolbarInTopic.Location = new System.Drawing.Point(13, 111);
            this.sync_attribute_ToolbarInTopic.Name = "sync_attribute_ToolbarInTopic";
            this.sync_attribute_ToolbarInTopic.Size = new System.Drawing.Size(159, 17);
            this.sync_attribute_ToolbarInTopic.TabIndex = 4;
            this.sync_attribute_ToolbarInTopic.Text = "Display toolbar in each topic";
            this.sync_attribute_ToolbarInTopic.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_HtmlHelpOptions_AdvancedSearch
            // 
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch.AutoSize = true;
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch.Location = new System.Drawing.Point(13, 65);
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch.Name = "sync_attribute_HtmlHelpOptions_AdvancedSearch";
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch.Size = new System.Drawing.Size(142, 17);
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch.TabIndex = 2;
            this.sync_attribute_HtmlHelpOptions_AdvancedSearch.Text = "Show Advanced Search";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.sync_attribute_HtmlHelpOptions_HideNavigationOnStartup);
            this.groupBox2.Controls.Add(this.sync_attribute_HtmlHelpOptions_AutoShowNavigationPane);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth);
            this.groupBox2.Location = new System.Drawing.Point(166, 91);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 97);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Navigation Pane Options";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(238, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "px";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.sync_attribute_HtmlHelpOptions_EnableButtonCaptions);
            this.groupBox3.Controls.Add(this.mJumpOptions);
            this.groupBox3.Location = new System.Drawing.Point(166, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 73);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Button Options";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.sync_attribute_HtmlHelpOptions_Buttons);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(148, 374);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Html Help Buttons";
            // 
            // HtmlHelpSetupDialogPage
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(535, 0);
            this.ClientSize = new System.Drawing.Size(558, 471);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mPreview);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "HtmlHelpSetupDialogPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "HTML Help Setup";
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_HtmlHelpOptions_NavigationPaneWidth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckedListBox sync_attribute_HtmlHelpOptions_Buttons;
        private System.Windows.Forms.Panel mPreview;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_EnableButtonCaptions;
        private System.Windows.Forms.Button mJumpOptions;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_HideNavigationOnStartup;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_AutoShowNavigationPane;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_ShowMenuBar;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_TopmostWindowStyle;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown sync_attribute_HtmlHelpOptions_NavigationPaneWidth;
        private System.Windows.Forms.Button mTocOptions;
        private System.Windows.Forms.Button mIndexOptions;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_AdvancedSearch;
        private System.Windows.Forms.CheckBox sync_attribute_ToolbarInTopic;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox sync_attribute_HtmlHelpOptions_SaveUserWindowPosition;
    }
}
