namespace TELTATRO.CatapultSkinEditorKit
{
    partial class WebHelpSetupDialogPage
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mResponsiveOutputSettings = new System.Windows.Forms.GroupBox();
            this.sync_attribute_EnableResponsiveOutput = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_MobileBreakpoint = new TELTATRO.AppKit.CustomNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_TabletBreakpoint = new TELTATRO.AppKit.CustomNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.mTopicSettings = new System.Windows.Forms.GroupBox();
            this.sync_attribute_NavigationLinkBottom = new System.Windows.Forms.CheckBox();
            this.sync_attribute_NavigationLinkTop = new System.Windows.Forms.CheckBox();
            this.mNavigationSettings = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.mPositionPreview = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.mMainMenuPanel = new System.Windows.Forms.Panel();
            this.sync_attribute_WebHelpOptions_MainMenuPosition = new System.Windows.Forms.ComboBox();
            this.mMainMenuPosition = new System.Windows.Forms.Label();
            this.mPanePosition = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_NavigationPanePosition = new System.Windows.Forms.ComboBox();
            this.mOffCanvasMenuStylePanel = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle = new System.Windows.Forms.ComboBox();
            this.mPaneSizePanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth = new TELTATRO.AppKit.CustomNumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.mEnableStickyHeaderPanel = new System.Windows.Forms.Panel();
            this.lblEnableStickyHeader = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_EnableSticky = new System.Windows.Forms.ComboBox();
            this.mMenuLevelsToShowPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_TopMenuDepth = new TELTATRO.AppKit.CustomNumericUpDown();
            this.mExcludeAccordionPanel = new System.Windows.Forms.Panel();
            this.sync_attribute_Toolbar_ExcludeAccordionTitle = new System.Windows.Forms.CheckBox();
            this.mHideNavigationOnStartupPanel = new System.Windows.Forms.Panel();
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup = new System.Windows.Forms.CheckBox();
            this.mVisibleAccordionItemsPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount = new TELTATRO.AppKit.CustomNumericUpDown();
            this.logoSettingPanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.sync_attribute_LogoUrl = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mBrowserSettings = new System.Windows.Forms.GroupBox();
            this.sync_attribute_UseDefaultBrowserSetup = new System.Windows.Forms.CheckBox();
            this.sync_attribute_BrowserSetup = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mMicroContentSettings = new System.Windows.Forms.GroupBox();
            this.lblKnowledgePanelViewMode = new System.Windows.Forms.Label();
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode = new System.Windows.Forms.ComboBox();
            this.lblFeaturedSnippetsViewMode = new System.Windows.Forms.Label();
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode = new System.Windows.Forms.ComboBox();
            this.mTocSettings = new System.Windows.Forms.GroupBox();
            this.sync_attribute_AutoSyncTOC = new System.Windows.Forms.CheckBox();
            this.mSkinSettings = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.sync_attribute_SkinID = new System.Windows.Forms.TextBox();
            this.sync_attribute_EmbedVisibleTocEntries = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ProxyOptions_FAQProxyViewMode = new System.Windows.Forms.ComboBox();
            this.lblFAQProxyViewMode = new System.Windows.Forms.Label();
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode = new System.Windows.Forms.ComboBox();
            this.lblKnowledgeProxyViewMode = new System.Windows.Forms.Label();
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode = new System.Windows.Forms.ComboBox();
            this.lblPromotionProxyViewMode = new System.Windows.Forms.Label();
            this.mProxySettings = new System.Windows.Forms.GroupBox();
            this.mResponsiveOutputSettings.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_MobileBreakpoint)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_TabletBreakpoint)).BeginInit();
            this.mTopicSettings.SuspendLayout();
            this.mNavigationSettings.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPositionPreview)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.mMainMenuPanel.SuspendLayout();
            this.mPanePosition.SuspendLayout();
            this.mOffCanvasMenuStylePanel.SuspendLayout();
            this.mPaneSizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_NavigationPaneWidth)).BeginInit();
            this.mEnableStickyHeaderPanel.SuspendLayout();
            this.mMenuLevelsToShowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_TopMenuDepth)).BeginInit();
            this.mExcludeAccordionPanel.SuspendLayout();
            this.mHideNavigationOnStartupPanel.SuspendLayout();
            this.mVisibleAccordionItemsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount)).BeginInit();
            this.logoSettingPanel.SuspendLayout();
            this.mBrowserSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.mMicroContentSettings.SuspendLayout();
            this.mTocSettings.SuspendLayout();
            this.mSkinSettings.SuspendLayout();
            this.mProxySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // mResponsiveOutputSettings
            // 
            this.mResponsiveOutputSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mResponsiveOutputSettings.AutoSize = true;
            this.mResponsiveOutputSettings.Controls.Add(this.sync_attribute_EnableResponsiveOutput);
            this.mResponsiveOutputSettings.Controls.Add(this.panel5);
            this.mResponsiveOutputSettings.Controls.Add(this.panel3);
            this.mResponsiveOutputSettings.Location = new System.Drawing.Point(3, 578);
            this.mResponsiveOutputSettings.Name = "mResponsiveOutputSettings";
            this.mResponsiveOutputSettings.Size = new System.Drawing.Size(547, 126);
            this.mResponsiveOutputSettings.TabIndex = 24;
            this.mResponsiveOutputSettings.TabStop = false;
            this.mResponsiveOutputSettings.Text = "Responsive Output Settings";
            // 
            // sync_attribute_EnableResponsiveOutput
            // 
            this.sync_attribute_EnableResponsiveOutput.AutoSize = true;
            this.sync_attribute_EnableResponsiveOutput.Location = new System.Drawing.Point(18, 24);
            this.sync_attribute_EnableResponsiveOutput.Name = "sync_attribute_EnableResponsiveOutput";
            this.sync_attribute_EnableResponsiveOutput.Size = new System.Drawing.Size(146, 17);
            this.sync_attribute_EnableResponsiveOutput.TabIndex = 3;
            this.sync_attribute_EnableResponsiveOutput.Text = "Enable responsive output";
            this.sync_attribute_EnableResponsiveOutput.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.sync_attribute_WebHelpOptions_MobileBreakpoint);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Location = new System.Drawing.Point(9, 77);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(3);
            this.panel5.Size = new System.Drawing.Size(255, 33);
            this.panel5.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(216, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "px";
            // 
            // sync_attribute_WebHelpOptions_MobileBreakpoint
            // 
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.Location = new System.Drawing.Point(158, 7);
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.MultiPropertyValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.Name = "sync_attribute_WebHelpOptions_MobileBreakpoint";
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.Size = new System.Drawing.Size(54, 20);
            this.sync_attribute_WebHelpOptions_MobileBreakpoint.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Mobile Max-Width:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.sync_attribute_WebHelpOptions_TabletBreakpoint);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new System.Drawing.Point(9, 44);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(255, 33);
            this.panel3.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(216, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "px";
            // 
            // sync_attribute_WebHelpOptions_TabletBreakpoint
            // 
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.Location = new System.Drawing.Point(158, 6);
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.MultiPropertyValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.Name = "sync_attribute_WebHelpOptions_TabletBreakpoint";
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.Size = new System.Drawing.Size(54, 20);
            this.sync_attribute_WebHelpOptions_TabletBreakpoint.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Tablet Max-Width:";
            // 
            // mTopicSettings
            // 
            this.mTopicSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTopicSettings.AutoSize = true;
            this.mTopicSettings.Controls.Add(this.sync_attribute_NavigationLinkBottom);
            this.mTopicSettings.Controls.Add(this.sync_attribute_NavigationLinkTop);
            this.mTopicSettings.Location = new System.Drawing.Point(3, 476);
            this.mTopicSettings.Name = "mTopicSettings";
            this.mTopicSettings.Padding = new System.Windows.Forms.Padding(12);
            this.mTopicSettings.Size = new System.Drawing.Size(547, 96);
            this.mTopicSettings.TabIndex = 23;
            this.mTopicSettings.TabStop = false;
            this.mTopicSettings.Text = "Topic Settings";
            // 
            // sync_attribute_NavigationLinkBottom
            // 
            this.sync_attribute_NavigationLinkBottom.AutoSize = true;
            this.sync_attribute_NavigationLinkBottom.Location = new System.Drawing.Point(18, 51);
            this.sync_attribute_NavigationLinkBottom.Name = "sync_attribute_NavigationLinkBottom";
            this.sync_attribute_NavigationLinkBottom.Size = new System.Drawing.Size(209, 17);
            this.sync_attribute_NavigationLinkBottom.TabIndex = 1;
            this.sync_attribute_NavigationLinkBottom.Text = "Show navigation link at bottom of topic";
            this.sync_attribute_NavigationLinkBottom.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_NavigationLinkTop
            // 
            this.sync_attribute_NavigationLinkTop.AutoSize = true;
            this.sync_attribute_NavigationLinkTop.Location = new System.Drawing.Point(18, 28);
            this.sync_attribute_NavigationLinkTop.Name = "sync_attribute_NavigationLinkTop";
            this.sync_attribute_NavigationLinkTop.Size = new System.Drawing.Size(192, 17);
            this.sync_attribute_NavigationLinkTop.TabIndex = 0;
            this.sync_attribute_NavigationLinkTop.Text = "Show navigation link at top of topic";
            this.sync_attribute_NavigationLinkTop.UseVisualStyleBackColor = true;
            // 
            // mNavigationSettings
            // 
            this.mNavigationSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mNavigationSettings.AutoSize = true;
            this.mNavigationSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mNavigationSettings.BackColor = System.Drawing.Color.Transparent;
            this.mNavigationSettings.Controls.Add(this.panel6);
            this.mNavigationSettings.Controls.Add(this.flowLayoutPanel1);
            this.mNavigationSettings.Location = new System.Drawing.Point(3, 3);
            this.mNavigationSettings.Name = "mNavigationSettings";
            this.mNavigationSettings.Padding = new System.Windows.Forms.Padding(9, 9, 3, 0);
            this.mNavigationSettings.Size = new System.Drawing.Size(547, 333);
            this.mNavigationSettings.TabIndex = 21;
            this.mNavigationSettings.TabStop = false;
            this.mNavigationSettings.Text = "Navigation Pane";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.mPositionPreview);
            this.panel6.Location = new System.Drawing.Point(330, 22);
            this.panel6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.panel6.MinimumSize = new System.Drawing.Size(131, 50);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(208, 136);
            this.panel6.TabIndex = 1;
            // 
            // mPositionPreview
            // 
            this.mPositionPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mPositionPreview.BackColor = System.Drawing.Color.Transparent;
            this.mPositionPreview.Location = new System.Drawing.Point(0, 4);
            this.mPositionPreview.Margin = new System.Windows.Forms.Padding(0);
            this.mPositionPreview.Name = "mPositionPreview";
            this.mPositionPreview.Size = new System.Drawing.Size(208, 132);
            this.mPositionPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mPositionPreview.TabIndex = 4;
            this.mPositionPreview.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.mMainMenuPanel);
            this.flowLayoutPanel1.Controls.Add(this.mPanePosition);
            this.flowLayoutPanel1.Controls.Add(this.mOffCanvasMenuStylePanel);
            this.flowLayoutPanel1.Controls.Add(this.mPaneSizePanel);
            this.flowLayoutPanel1.Controls.Add(this.mEnableStickyHeaderPanel);
            this.flowLayoutPanel1.Controls.Add(this.mMenuLevelsToShowPanel);
            this.flowLayoutPanel1.Controls.Add(this.mExcludeAccordionPanel);
            this.flowLayoutPanel1.Controls.Add(this.mHideNavigationOnStartupPanel);
            this.flowLayoutPanel1.Controls.Add(this.mVisibleAccordionItemsPanel);
            this.flowLayoutPanel1.Controls.Add(this.logoSettingPanel);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(9, 22);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(300, 298);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // mMainMenuPanel
            // 
            this.mMainMenuPanel.Controls.Add(this.sync_attribute_WebHelpOptions_MainMenuPosition);
            this.mMainMenuPanel.Controls.Add(this.mMainMenuPosition);
            this.mMainMenuPanel.Location = new System.Drawing.Point(0, 0);
            this.mMainMenuPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mMainMenuPanel.Name = "mMainMenuPanel";
            this.mMainMenuPanel.Size = new System.Drawing.Size(300, 27);
            this.mMainMenuPanel.TabIndex = 0;
            // 
            // sync_attribute_WebHelpOptions_MainMenuPosition
            // 
            this.sync_attribute_WebHelpOptions_MainMenuPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_WebHelpOptions_MainMenuPosition.FormattingEnabled = true;
            this.sync_attribute_WebHelpOptions_MainMenuPosition.Location = new System.Drawing.Point(172, 3);
            this.sync_attribute_WebHelpOptions_MainMenuPosition.Name = "sync_attribute_WebHelpOptions_MainMenuPosition";
            this.sync_attribute_WebHelpOptions_MainMenuPosition.Size = new System.Drawing.Size(121, 21);
            this.sync_attribute_WebHelpOptions_MainMenuPosition.TabIndex = 1;
            // 
            // mMainMenuPosition
            // 
            this.mMainMenuPosition.AutoSize = true;
            this.mMainMenuPosition.Location = new System.Drawing.Point(6, 6);
            this.mMainMenuPosition.Name = "mMainMenuPosition";
            this.mMainMenuPosition.Size = new System.Drawing.Size(103, 13);
            this.mMainMenuPosition.TabIndex = 0;
            this.mMainMenuPosition.Text = "Main Menu Position:";
            // 
            // mPanePosition
            // 
            this.mPanePosition.Controls.Add(this.label1);
            this.mPanePosition.Controls.Add(this.sync_attribute_WebHelpOptions_NavigationPanePosition);
            this.mPanePosition.Location = new System.Drawing.Point(0, 27);
            this.mPanePosition.Margin = new System.Windows.Forms.Padding(0);
            this.mPanePosition.Name = "mPanePosition";
            this.mPanePosition.Padding = new System.Windows.Forms.Padding(3);
            this.mPanePosition.Size = new System.Drawing.Size(300, 27);
            this.mPanePosition.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Slide-Out Position:";
            // 
            // sync_attribute_WebHelpOptions_NavigationPanePosition
            // 
            this.sync_attribute_WebHelpOptions_NavigationPanePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_WebHelpOptions_NavigationPanePosition.FormattingEnabled = true;
            this.sync_attribute_WebHelpOptions_NavigationPanePosition.Location = new System.Drawing.Point(172, 3);
            this.sync_attribute_WebHelpOptions_NavigationPanePosition.Name = "sync_attribute_WebHelpOptions_NavigationPanePosition";
            this.sync_attribute_WebHelpOptions_NavigationPanePosition.Size = new System.Drawing.Size(121, 21);
            this.sync_attribute_WebHelpOptions_NavigationPanePosition.TabIndex = 1;
            // 
            // mOffCanvasMenuStylePanel
            // 
            this.mOffCanvasMenuStylePanel.Controls.Add(this.label11);
            this.mOffCanvasMenuStylePanel.Controls.Add(this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle);
            this.mOffCanvasMenuStylePanel.Location = new System.Drawing.Point(0, 54);
            this.mOffCanvasMenuStylePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mOffCanvasMenuStylePanel.Name = "mOffCanvasMenuStylePanel";
            this.mOffCanvasMenuStylePanel.Size = new System.Drawing.Size(300, 27);
            this.mOffCanvasMenuStylePanel.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Slide-Out Menu Style:";
            // 
            // sync_attribute_WebHelpOptions_OffCanvasMenuStyle
            // 
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle.FormattingEnabled = true;
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle.Location = new System.Drawing.Point(172, 3);
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle.Name = "sync_attribute_WebHelpOptions_OffCanvasMenuStyle";
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle.Size = new System.Drawing.Size(121, 21);
            this.sync_attribute_WebHelpOptions_OffCanvasMenuStyle.TabIndex = 0;
            // 
            // mPaneSizePanel
            // 
            this.mPaneSizePanel.Controls.Add(this.label12);
            this.mPaneSizePanel.Controls.Add(this.sync_attribute_WebHelpOptions_NavigationPaneWidth);
            this.mPaneSizePanel.Controls.Add(this.label7);
            this.mPaneSizePanel.Location = new System.Drawing.Point(0, 81);
            this.mPaneSizePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mPaneSizePanel.Name = "mPaneSizePanel";
            this.mPaneSizePanel.Padding = new System.Windows.Forms.Padding(3);
            this.mPaneSizePanel.Size = new System.Drawing.Size(300, 32);
            this.mPaneSizePanel.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Pane Size:";
            // 
            // sync_attribute_WebHelpOptions_NavigationPaneWidth
            // 
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.Location = new System.Drawing.Point(216, 6);
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.MultiPropertyValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.Name = "sync_attribute_WebHelpOptions_NavigationPaneWidth";
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.Size = new System.Drawing.Size(54, 20);
            this.sync_attribute_WebHelpOptions_NavigationPaneWidth.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(274, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "px";
            // 
            // mEnableStickyHeaderPanel
            // 
            this.mEnableStickyHeaderPanel.Controls.Add(this.lblEnableStickyHeader);
            this.mEnableStickyHeaderPanel.Controls.Add(this.sync_attribute_WebHelpOptions_EnableSticky);
            this.mEnableStickyHeaderPanel.Location = new System.Drawing.Point(0, 113);
            this.mEnableStickyHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mEnableStickyHeaderPanel.Name = "mEnableStickyHeaderPanel";
            this.mEnableStickyHeaderPanel.Size = new System.Drawing.Size(299, 27);
            this.mEnableStickyHeaderPanel.TabIndex = 2;
            // 
            // lblEnableStickyHeader
            // 
            this.lblEnableStickyHeader.AutoSize = true;
            this.lblEnableStickyHeader.Location = new System.Drawing.Point(6, 6);
            this.lblEnableStickyHeader.Name = "lblEnableStickyHeader";
            this.lblEnableStickyHeader.Size = new System.Drawing.Size(73, 13);
            this.lblEnableStickyHeader.TabIndex = 3;
            this.lblEnableStickyHeader.Text = "Fixed Header:";
            // 
            // sync_attribute_WebHelpOptions_EnableSticky
            // 
            this.sync_attribute_WebHelpOptions_EnableSticky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_WebHelpOptions_EnableSticky.FormattingEnabled = true;
            this.sync_attribute_WebHelpOptions_EnableSticky.Location = new System.Drawing.Point(172, 3);
            this.sync_attribute_WebHelpOptions_EnableSticky.Name = "sync_attribute_WebHelpOptions_EnableSticky";
            this.sync_attribute_WebHelpOptions_EnableSticky.Size = new System.Drawing.Size(121, 21);
            this.sync_attribute_WebHelpOptions_EnableSticky.TabIndex = 2;
            // 
            // mMenuLevelsToShowPanel
            // 
            this.mMenuLevelsToShowPanel.Controls.Add(this.label8);
            this.mMenuLevelsToShowPanel.Controls.Add(this.sync_attribute_WebHelpOptions_TopMenuDepth);
            this.mMenuLevelsToShowPanel.Location = new System.Drawing.Point(0, 140);
            this.mMenuLevelsToShowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mMenuLevelsToShowPanel.Name = "mMenuLevelsToShowPanel";
            this.mMenuLevelsToShowPanel.Size = new System.Drawing.Size(300, 32);
            this.mMenuLevelsToShowPanel.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(173, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Top Menu Levels to Show (Depth):";
            // 
            // sync_attribute_WebHelpOptions_TopMenuDepth
            // 
            this.sync_attribute_WebHelpOptions_TopMenuDepth.DecimalValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TopMenuDepth.Location = new System.Drawing.Point(238, 6);
            this.sync_attribute_WebHelpOptions_TopMenuDepth.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TopMenuDepth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TopMenuDepth.MultiPropertyValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_TopMenuDepth.Name = "sync_attribute_WebHelpOptions_TopMenuDepth";
            this.sync_attribute_WebHelpOptions_TopMenuDepth.Size = new System.Drawing.Size(54, 20);
            this.sync_attribute_WebHelpOptions_TopMenuDepth.TabIndex = 1;
            this.sync_attribute_WebHelpOptions_TopMenuDepth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mExcludeAccordionPanel
            // 
            this.mExcludeAccordionPanel.Controls.Add(this.sync_attribute_Toolbar_ExcludeAccordionTitle);
            this.mExcludeAccordionPanel.Location = new System.Drawing.Point(0, 172);
            this.mExcludeAccordionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mExcludeAccordionPanel.Name = "mExcludeAccordionPanel";
            this.mExcludeAccordionPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mExcludeAccordionPanel.Size = new System.Drawing.Size(300, 23);
            this.mExcludeAccordionPanel.TabIndex = 4;
            // 
            // sync_attribute_Toolbar_ExcludeAccordionTitle
            // 
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.AutoSize = true;
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.Location = new System.Drawing.Point(9, 3);
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.Name = "sync_attribute_Toolbar_ExcludeAccordionTitle";
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.Size = new System.Drawing.Size(138, 17);
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.TabIndex = 0;
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.Text = "Exclude Accordion Title";
            this.sync_attribute_Toolbar_ExcludeAccordionTitle.UseVisualStyleBackColor = true;
            // 
            // mHideNavigationOnStartupPanel
            // 
            this.mHideNavigationOnStartupPanel.Controls.Add(this.sync_attribute_WebHelpOptions_HideNavigationOnStartup);
            this.mHideNavigationOnStartupPanel.Location = new System.Drawing.Point(0, 195);
            this.mHideNavigationOnStartupPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mHideNavigationOnStartupPanel.Name = "mHideNavigationOnStartupPanel";
            this.mHideNavigationOnStartupPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mHideNavigationOnStartupPanel.Size = new System.Drawing.Size(300, 22);
            this.mHideNavigationOnStartupPanel.TabIndex = 3;
            // 
            // sync_attribute_WebHelpOptions_HideNavigationOnStartup
            // 
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup.AutoSize = true;
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup.Location = new System.Drawing.Point(9, 4);
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup.Name = "sync_attribute_WebHelpOptions_HideNavigationOnStartup";
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup.Size = new System.Drawing.Size(182, 17);
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup.TabIndex = 0;
            this.sync_attribute_WebHelpOptions_HideNavigationOnStartup.Text = "Hide Navigation Pane on Startup";
            // 
            // mVisibleAccordionItemsPanel
            // 
            this.mVisibleAccordionItemsPanel.Controls.Add(this.label2);
            this.mVisibleAccordionItemsPanel.Controls.Add(this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount);
            this.mVisibleAccordionItemsPanel.Location = new System.Drawing.Point(0, 217);
            this.mVisibleAccordionItemsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mVisibleAccordionItemsPanel.Name = "mVisibleAccordionItemsPanel";
            this.mVisibleAccordionItemsPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mVisibleAccordionItemsPanel.Size = new System.Drawing.Size(300, 32);
            this.mVisibleAccordionItemsPanel.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Visible Accordion Items:";
            // 
            // sync_attribute_WebHelpOptions_VisibleAccordionItemCount
            // 
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.Location = new System.Drawing.Point(216, 6);
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.MultiPropertyValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.Name = "sync_attribute_WebHelpOptions_VisibleAccordionItemCount";
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.Size = new System.Drawing.Size(54, 20);
            this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount.TabIndex = 1;
            // 
            // logoSettingPanel
            // 
            this.logoSettingPanel.Controls.Add(this.button1);
            this.logoSettingPanel.Controls.Add(this.sync_attribute_LogoUrl);
            this.logoSettingPanel.Controls.Add(this.label9);
            this.logoSettingPanel.Location = new System.Drawing.Point(0, 249);
            this.logoSettingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.logoSettingPanel.Name = "logoSettingPanel";
            this.logoSettingPanel.Padding = new System.Windows.Forms.Padding(3);
            this.logoSettingPanel.Size = new System.Drawing.Size(300, 49);
            this.logoSettingPanel.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(256, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(36, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.PickTopic);
            // 
            // sync_attribute_LogoUrl
            // 
            this.sync_attribute_LogoUrl.FormattingEnabled = true;
            this.sync_attribute_LogoUrl.Location = new System.Drawing.Point(9, 22);
            this.sync_attribute_LogoUrl.Name = "sync_attribute_LogoUrl";
            this.sync_attribute_LogoUrl.Size = new System.Drawing.Size(241, 21);
            this.sync_attribute_LogoUrl.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Logo Url:";
            // 
            // mBrowserSettings
            // 
            this.mBrowserSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mBrowserSettings.AutoSize = true;
            this.mBrowserSettings.Controls.Add(this.sync_attribute_UseDefaultBrowserSetup);
            this.mBrowserSettings.Controls.Add(this.sync_attribute_BrowserSetup);
            this.mBrowserSettings.Location = new System.Drawing.Point(3, 342);
            this.mBrowserSettings.Name = "mBrowserSettings";
            this.mBrowserSettings.Padding = new System.Windows.Forms.Padding(12);
            this.mBrowserSettings.Size = new System.Drawing.Size(547, 128);
            this.mBrowserSettings.TabIndex = 22;
            this.mBrowserSettings.TabStop = false;
            this.mBrowserSettings.Text = "Browser Settings";
            // 
            // sync_attribute_UseDefaultBrowserSetup
            // 
            this.sync_attribute_UseDefaultBrowserSetup.AutoSize = true;
            this.sync_attribute_UseDefaultBrowserSetup.Checked = true;
            this.sync_attribute_UseDefaultBrowserSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_UseDefaultBrowserSetup.Location = new System.Drawing.Point(18, 28);
            this.sync_attribute_UseDefaultBrowserSetup.Name = "sync_attribute_UseDefaultBrowserSetup";
            this.sync_attribute_UseDefaultBrowserSetup.Size = new System.Drawing.Size(164, 17);
            this.sync_attribute_UseDefaultBrowserSetup.TabIndex = 0;
            this.sync_attribute_UseDefaultBrowserSetup.Text = "Use Browser Default Settings";
            // 
            // sync_attribute_BrowserSetup
            // 
            this.sync_attribute_BrowserSetup.CheckOnClick = true;
            this.sync_attribute_BrowserSetup.FormattingEnabled = true;
            this.sync_attribute_BrowserSetup.Location = new System.Drawing.Point(18, 51);
            this.sync_attribute_BrowserSetup.Name = "sync_attribute_BrowserSetup";
            this.sync_attribute_BrowserSetup.Size = new System.Drawing.Size(163, 49);
            this.sync_attribute_BrowserSetup.TabIndex = 1;
            this.sync_attribute_BrowserSetup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sync_attribute_BrowserSetup_KeyDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.mProxySettings, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.mMicroContentSettings, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.mTocSettings, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.mResponsiveOutputSettings, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.mTopicSettings, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.mBrowserSettings, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mNavigationSettings, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mSkinSettings, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(553, 1099);
            this.tableLayoutPanel1.TabIndex = 26;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // mMicroContentSettings
            // 
            this.mMicroContentSettings.Controls.Add(this.lblKnowledgePanelViewMode);
            this.mMicroContentSettings.Controls.Add(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode);
            this.mMicroContentSettings.Controls.Add(this.lblFeaturedSnippetsViewMode);
            this.mMicroContentSettings.Controls.Add(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode);
            this.mMicroContentSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.mMicroContentSettings.Location = new System.Drawing.Point(3, 869);
            this.mMicroContentSettings.Name = "mMicroContentSettings";
            this.mMicroContentSettings.Size = new System.Drawing.Size(547, 96);
            this.mMicroContentSettings.TabIndex = 28;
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
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Location = new System.Drawing.Point(241, 54);
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Name = "sync_attribute_MicroContentOptions_KnowledgePanelViewMode";
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.Size = new System.Drawing.Size(284, 21);
            this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode.TabIndex = 2;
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
            // sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode
            // 
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.FormattingEnabled = true;
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Location = new System.Drawing.Point(241, 25);
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Name = "sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode";
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.Size = new System.Drawing.Size(284, 21);
            this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode.TabIndex = 0;
            // 
            // mTocSettings
            // 
            this.mTocSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTocSettings.AutoSize = true;
            this.mTocSettings.Controls.Add(this.sync_attribute_EmbedVisibleTocEntries);
            this.mTocSettings.Controls.Add(this.sync_attribute_AutoSyncTOC);
            this.mTocSettings.Location = new System.Drawing.Point(3, 780);
            this.mTocSettings.Name = "mTocSettings";
            this.mTocSettings.Size = new System.Drawing.Size(547, 83);
            this.mTocSettings.TabIndex = 27;
            this.mTocSettings.TabStop = false;
            this.mTocSettings.Text = "TOC Options";
            // 
            // sync_attribute_AutoSyncTOC
            // 
            this.sync_attribute_AutoSyncTOC.AutoSize = true;
            this.sync_attribute_AutoSyncTOC.Location = new System.Drawing.Point(18, 24);
            this.sync_attribute_AutoSyncTOC.Name = "sync_attribute_AutoSyncTOC";
            this.sync_attribute_AutoSyncTOC.Size = new System.Drawing.Size(174, 17);
            this.sync_attribute_AutoSyncTOC.TabIndex = 0;
            this.sync_attribute_AutoSyncTOC.Text = "Automatically Synchronize TOC";
            this.sync_attribute_AutoSyncTOC.UseVisualStyleBackColor = true;
            // 
            // mSkinSettings
            // 
            this.mSkinSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSkinSettings.AutoSize = true;
            this.mSkinSettings.Controls.Add(this.label10);
            this.mSkinSettings.Controls.Add(this.sync_attribute_SkinID);
            this.mSkinSettings.Location = new System.Drawing.Point(3, 710);
            this.mSkinSettings.Name = "mSkinSettings";
            this.mSkinSettings.Size = new System.Drawing.Size(547, 64);
            this.mSkinSettings.TabIndex = 27;
            this.mSkinSettings.TabStop = false;
            this.mSkinSettings.Text = "Skin Settings";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Skin ID:";
            // 
            // sync_attribute_SkinID
            // 
            this.sync_attribute_SkinID.Location = new System.Drawing.Point(89, 25);
            this.sync_attribute_SkinID.Name = "sync_attribute_SkinID";
            this.sync_attribute_SkinID.Size = new System.Drawing.Size(245, 20);
            this.sync_attribute_SkinID.TabIndex = 0;
            // 
            // sync_attribute_EmbedVisibleTocEntries
            // 
            this.sync_attribute_EmbedVisibleTocEntries.AutoSize = true;
            this.sync_attribute_EmbedVisibleTocEntries.Location = new System.Drawing.Point(18, 47);
            this.sync_attribute_EmbedVisibleTocEntries.Name = "sync_attribute_EmbedVisibleTocEntries";
            this.sync_attribute_EmbedVisibleTocEntries.Size = new System.Drawing.Size(152, 17);
            this.sync_attribute_EmbedVisibleTocEntries.TabIndex = 1;
            this.sync_attribute_EmbedVisibleTocEntries.Text = "Embed Visible TOC Entries";
            this.sync_attribute_EmbedVisibleTocEntries.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_ProxyOptions_FAQProxyViewMode
            // 
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.FormattingEnabled = true;
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.Location = new System.Drawing.Point(241, 25);
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.Name = "sync_attribute_ProxyOptions_FAQProxyViewMode";
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.Size = new System.Drawing.Size(284, 21);
            this.sync_attribute_ProxyOptions_FAQProxyViewMode.TabIndex = 0;
            // 
            // lblFAQProxyViewMode
            // 
            this.lblFAQProxyViewMode.AutoSize = true;
            this.lblFAQProxyViewMode.Location = new System.Drawing.Point(12, 28);
            this.lblFAQProxyViewMode.Name = "lblFAQProxyViewMode";
            this.lblFAQProxyViewMode.Size = new System.Drawing.Size(116, 13);
            this.lblFAQProxyViewMode.TabIndex = 1;
            this.lblFAQProxyViewMode.Text = "FAQ Proxy View Mode:";
            // 
            // sync_attribute_ProxyOptions_KnowledgeProxyViewMode
            // 
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.FormattingEnabled = true;
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.Location = new System.Drawing.Point(241, 54);
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.Name = "sync_attribute_ProxyOptions_KnowledgeProxyViewMode";
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.Size = new System.Drawing.Size(284, 21);
            this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode.TabIndex = 2;
            // 
            // lblKnowledgeProxyViewMode
            // 
            this.lblKnowledgeProxyViewMode.AutoSize = true;
            this.lblKnowledgeProxyViewMode.Location = new System.Drawing.Point(12, 57);
            this.lblKnowledgeProxyViewMode.Name = "lblKnowledgeProxyViewMode";
            this.lblKnowledgeProxyViewMode.Size = new System.Drawing.Size(148, 13);
            this.lblKnowledgeProxyViewMode.TabIndex = 3;
            this.lblKnowledgeProxyViewMode.Text = "Knowledge Proxy View Mode:";
            // 
            // sync_attribute_ProxyOptions_PromotionProxyViewMode
            // 
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.FormattingEnabled = true;
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.Location = new System.Drawing.Point(241, 83);
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.Name = "sync_attribute_ProxyOptions_PromotionProxyViewMode";
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.Size = new System.Drawing.Size(284, 21);
            this.sync_attribute_ProxyOptions_PromotionProxyViewMode.TabIndex = 4;
            // 
            // lblPromotionProxyViewMode
            // 
            this.lblPromotionProxyViewMode.AutoSize = true;
            this.lblPromotionProxyViewMode.Location = new System.Drawing.Point(12, 86);
            this.lblPromotionProxyViewMode.Name = "lblPromotionProxyViewMode";
            this.lblPromotionProxyViewMode.Size = new System.Drawing.Size(142, 13);
            this.lblPromotionProxyViewMode.TabIndex = 5;
            this.lblPromotionProxyViewMode.Text = "Promotion Proxy View Mode:";
            // 
            // mProxySettings
            // 
            this.mProxySettings.Controls.Add(this.lblPromotionProxyViewMode);
            this.mProxySettings.Controls.Add(this.sync_attribute_ProxyOptions_PromotionProxyViewMode);
            this.mProxySettings.Controls.Add(this.lblKnowledgeProxyViewMode);
            this.mProxySettings.Controls.Add(this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode);
            this.mProxySettings.Controls.Add(this.lblFAQProxyViewMode);
            this.mProxySettings.Controls.Add(this.sync_attribute_ProxyOptions_FAQProxyViewMode);
            this.mProxySettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.mProxySettings.Location = new System.Drawing.Point(3, 971);
            this.mProxySettings.Name = "mProxySettings";
            this.mProxySettings.Size = new System.Drawing.Size(547, 125);
            this.mProxySettings.TabIndex = 29;
            this.mProxySettings.TabStop = false;
            this.mProxySettings.Text = "Proxy Options";
            // 
            // WebHelpSetupDialogPage
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(507, 740);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(654, 775);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "WebHelpSetupDialogPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "WebHelp Setup";
            this.mResponsiveOutputSettings.ResumeLayout(false);
            this.mResponsiveOutputSettings.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_MobileBreakpoint)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_TabletBreakpoint)).EndInit();
            this.mTopicSettings.ResumeLayout(false);
            this.mTopicSettings.PerformLayout();
            this.mNavigationSettings.ResumeLayout(false);
            this.mNavigationSettings.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mPositionPreview)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.mMainMenuPanel.ResumeLayout(false);
            this.mMainMenuPanel.PerformLayout();
            this.mPanePosition.ResumeLayout(false);
            this.mPanePosition.PerformLayout();
            this.mOffCanvasMenuStylePanel.ResumeLayout(false);
            this.mOffCanvasMenuStylePanel.PerformLayout();
            this.mPaneSizePanel.ResumeLayout(false);
            this.mPaneSizePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_NavigationPaneWidth)).EndInit();
            this.mEnableStickyHeaderPanel.ResumeLayout(false);
            this.mEnableStickyHeaderPanel.PerformLayout();
            this.mMenuLevelsToShowPanel.ResumeLayout(false);
            this.mMenuLevelsToShowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_TopMenuDepth)).EndInit();
            this.mExcludeAccordionPanel.ResumeLayout(false);
            this.mExcludeAccordionPanel.PerformLayout();
            this.mHideNavigationOnStartupPanel.ResumeLayout(false);
            this.mHideNavigationOnStartupPanel.PerformLayout();
            this.mVisibleAccordionItemsPanel.ResumeLayout(false);
            this.mVisibleAccordionItemsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_WebHelpOptions_VisibleAccordionItemCount)).EndInit();
            this.logoSettingPanel.ResumeLayout(false);
            this.logoSettingPanel.PerformLayout();
            this.mBrowserSettings.ResumeLayout(false);
            this.mBrowserSettings.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.mMicroContentSettings.ResumeLayout(false);
            this.mMicroContentSettings.PerformLayout();
            this.mTocSettings.ResumeLayout(false);
            this.mTocSettings.PerformLayout();
            this.mSkinSettings.ResumeLayout(false);
            this.mSkinSettings.PerformLayout();
            this.mProxySettings.ResumeLayout(false);
            this.mProxySettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }       
       
    }
}
