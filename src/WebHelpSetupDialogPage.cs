/*
 * Edits the WebHelp options of one CatapultSkinFile through the controls that InitializeComponent
 * builds. The constructor that takes a skin chains to the parameterless one and then stores the
 * skin. OnDialogInit, OnUpdateUI, GetDefaultValue and PickTopic all read Skin, so the page has to
 * be built with that constructor before it is shown. OnDialogInit fills the drop-down lists and
 * shows or hides each panel and group from the skin's SkinType and ComponentType, then calls the
 * base dialog. OnUpdateUI keeps the pane-position preview, the enabled state of dependent controls
 * and the fixed-header value in step with the current choices. A change of main menu position
 * rebuilds the fixed-header choices, and OnValidateInput blocks a Skin ID that is not a
 * well-formed relative URI.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultProjectUserInterfaceKit;
using CustomNumericUpDown = TELTATRO.AppKit.CustomNumericUpDown;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public partial class WebHelpSetupDialogPage : TELTATRO.AppKit.Dialog
    {
        /// <summary>
        /// Controls created and placed by InitializeComponent in the designer part of this class.
        /// The code below reads, fills, enables and hides them through these fields.
        /// </summary>
        private System.Windows.Forms.GroupBox mResponsiveOutputSettings;
        private System.Windows.Forms.CheckBox sync_attribute_EnableResponsiveOutput;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox mTopicSettings;
        private System.Windows.Forms.CheckBox sync_attribute_NavigationLinkBottom;
        private System.Windows.Forms.CheckBox sync_attribute_NavigationLinkTop;
        private System.Windows.Forms.GroupBox mNavigationSettings;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox mPositionPreview;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel mPanePosition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox sync_attribute_WebHelpOptions_NavigationPanePosition;
        private System.Windows.Forms.Panel mPaneSizePanel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel mVisibleAccordionItemsPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel mHideNavigationOnStartupPanel;
        private System.Windows.Forms.CheckBox sync_attribute_WebHelpOptions_HideNavigationOnStartup;
        private System.Windows.Forms.GroupBox mBrowserSettings;
        /// <summary>
        /// The designer starts this box checked, so OnUpdateUI disables the browser list below
        /// until the user clears it.
        /// </summary>
        private System.Windows.Forms.CheckBox sync_attribute_UseDefaultBrowserSetup;
        /// <summary>
        /// Uses CheckOnClick, and its KeyDown handler lets only Up, Down and Space through.
        /// </summary>
        private System.Windows.Forms.CheckedListBox sync_attribute_BrowserSetup;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The designer caps both breakpoints and the pane width at 5000 with no minimum set. The
        /// visible accordion item count is capped at 7.
        /// </summary>
        private CustomNumericUpDown sync_attribute_WebHelpOptions_MobileBreakpoint;
        private CustomNumericUpDown sync_attribute_WebHelpOptions_TabletBreakpoint;
        private CustomNumericUpDown sync_attribute_WebHelpOptions_NavigationPaneWidth;
        private CustomNumericUpDown sync_attribute_WebHelpOptions_VisibleAccordionItemCount;
        private Panel mEnableStickyHeaderPanel;
        /// <summary>
        /// Its items depend on the main menu position: five choices for "Top", two for any other
        /// position. See AddFixedHeaderOptions.
        /// </summary>
        private ComboBox sync_attribute_WebHelpOptions_EnableSticky;
        private Label lblEnableStickyHeader;
        private Panel mMenuLevelsToShowPanel;
        private Label label8;
        private Panel mOffCanvasMenuStylePanel;
        private Label label11;
        private ComboBox sync_attribute_WebHelpOptions_OffCanvasMenuStyle;
        private Panel mExcludeAccordionPanel;
        private CheckBox sync_attribute_Toolbar_ExcludeAccordionTitle;
        private Panel logoSettingPanel;
        /// <summary>
        /// The designer wires its Click event to PickTopic, which writes the chosen topic into
        /// sync_attribute_LogoUrl.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Not a DropDownList, unlike the other combo boxes, so a URL can be typed as well as
        /// picked.
        /// </summary>
        private ComboBox sync_attribute_LogoUrl;
        private Label label9;
        private Panel mMainMenuPanel;
        private ComboBox sync_attribute_WebHelpOptions_MainMenuPosition;
        private Label mMainMenuPosition;
        private GroupBox mTocSettings;
        private CheckBox sync_attribute_AutoSyncTOC;
        private GroupBox mSkinSettings;
        private Label label10;
        /// <summary>
        /// Checked by OnValidateInput. GetDefaultValue supplies Skin.SkinID for it.
        /// </summary>
        private TextBox sync_attribute_SkinID;
        /// <summary>
        /// The designer limits depth to 1 through 50 and starts it at 1. OnUpdateUI shows its panel
        /// only for a Toolbar skin whose main menu is "Top".
        /// </summary>
        private TELTATRO.AppKit.CustomNumericUpDown sync_attribute_WebHelpOptions_TopMenuDepth;
        private GroupBox mMicroContentSettings;
        private Label lblKnowledgePanelViewMode;
        private ComboBox sync_attribute_MicroContentOptions_KnowledgePanelViewMode;
        private Label lblFeaturedSnippetsViewMode;
        private ComboBox sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode;
        private CheckBox sync_attribute_EmbedVisibleTocEntries;
        private GroupBox mProxySettings;
        private Label lblPromotionProxyViewMode;
        private ComboBox sync_attribute_ProxyOptions_PromotionProxyViewMode;
        private Label lblKnowledgeProxyViewMode;
        private ComboBox sync_attribute_ProxyOptions_KnowledgeProxyViewMode;
        private Label lblFAQProxyViewMode;
        private ComboBox sync_attribute_ProxyOptions_FAQProxyViewMode;

        /// <summary>
        /// Returns the Skin that this dialog was instantiated with.
        /// </summary>
        private CatapultSkinFile Skin { get; }

        /// <summary>
        /// Leaves Skin unset. The skin-taking constructor runs this first and then assigns Skin.
        /// </summary>
        public WebHelpSetupDialogPage()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Only these five group boxes get the handler; TOC, micro content and proxy groups do
            // not. DisposeDialog removes the same five, so keep both lists matched.
            mNavigationSettings.MouseDown += new MouseEventHandler(groupBox_MouseDown);
            mBrowserSettings.MouseDown += new MouseEventHandler(groupBox_MouseDown);
            mTopicSettings.MouseDown += new MouseEventHandler(groupBox_MouseDown);
            mResponsiveOutputSettings.MouseDown += new MouseEventHandler(groupBox_MouseDown);
            mSkinSettings.MouseDown += new MouseEventHandler(groupBox_MouseDown);
        }

        /// <summary>
        /// Shared by all five group boxes. It ignores sender and e and only gives focus to the page
        /// itself.
        /// </summary>
        void groupBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Invoke .Focus because .Click doesn't work for Attributes Grid
            Focus();
        }

        /// <summary>
        /// Replaces each designer text with the result of S.Get, passing a numeric id and the same
        /// English wording the designer uses.
        /// </summary>
        public override void InitLocalizedStrings()
        {
            // The base runs first, so the assignments below are the last ones made to these Text
            // properties here.
            base.InitLocalizedStrings();

            label12.Text = S.Get(40, "Pane Size:");
            label1.Text = S.Get(322, "Slide-Out Position:");
            label2.Text = S.Get(42, "Visible Accordion Items:");
            mNavigationSettings.Text = S.Get(46, "Navigation Pane");
            sync_attribute_Toolbar_ExcludeAccordionTitle.Text = S.Get(204, "Exclude Accordion Title");
            // Each of the three "px" labels has its own id (205, 234 and 232) rather than sharing
            // one.
            label7.Text = S.Get(205, "px");
            sync_attribute_WebHelpOptions_HideNavigationOnStartup.Text = S.Get(52, "Hide Navigation Pane on Startup");
            sync_attribute_UseDefaultBrowserSetup.Text = S.Get(48, "Use Browser Default Settings");
            mBrowserSettings.Text = S.Get(50, "Browser Settings");
            mTopicSettings.Text = S.Get(166, "Topic Settings");
            sync_attribute_NavigationLinkBottom.Text = S.Get(168, "Show navigation link at bottom of topic");
            sync_attribute_NavigationLinkTop.Text = S.Get(169, "Show navigation link at top of topic");
            // Sets the dialog's own title.
            Text = S.Get(53, "WebHelp Setup");
            label3.Text = S.Get(235, "Tablet Max-Width:");
            label5.Text = S.Get(234, "px");
            label4.Text = S.Get(233, "Mobile Max-Width:");
            label6.Text = S.Get(232, "px");
            sync_attribute_EnableResponsiveOutput.Text = S.Get(231, "Enable responsive output");
            mResponsiveOutputSettings.Text = S.Get(230, "Responsive Output Settings");
            label9.Text = S.Get(239, "Logo Url:");
            label10.Text = S.Get(253, "Skin ID:");
            mSkinSettings.Text = S.Get(252, "Skin Settings");
            lblEnableStickyHeader.Text = S.Get(298, "Fixed Header:");
            label11.Text = S.Get(299, "Slide-Out Menu Style:");
            label8.Text = S.Get(311, "Top Menu Levels to Show (Depth):");
            mMainMenuPosition.Text = S.Get(312, "Main Menu Position:");
            sync_attribute_AutoSyncTOC.Text = S.Get(313, "Automatically Synchronize TOC");
            mTocSettings.Text = S.Get(314, "TOC Options");
            mMicroContentSettings.Text = S.Get(342, "Micro Content Options");
            lblFeaturedSnippetsViewMode.Text = S.Get(343, "Featured Snippets View Mode:");
            lblKnowledgePanelViewMode.Text = S.Get(344, "Knowledge Panel View Mode:");
            mProxySettings.Text = S.Get(345, "Proxy Options");
            lblFAQProxyViewMode.Text = S.Get(346, "FAQ Proxy View Mode:");
            lblKnowledgeProxyViewMode.Text = S.Get(347, "Knowledge Proxy View Mode:");
            lblPromotionProxyViewMode.Text = S.Get(348, "Promotion Proxy View Mode:");
        }

        /// <summary>
        /// Skin has only a getter, so a constructor is the only place it can be set. Chaining to
        /// this() builds the controls and hooks the mouse handlers before the skin is stored.
        /// </summary>
        public WebHelpSetupDialogPage(CatapultSkinFile skin)
            : this()
        {
            Skin = skin;
        }

        /// <summary>
        /// Quick help buttons, list contents and panel visibility are all set before
        /// base.OnDialogInit runs at the end.
        /// </summary>
        protected override void OnDialogInit(EventArgs e)
        {
            // Add quick help at the right of the dialog box control
            var hp = CreateQuickHelpButton(
                sync_attribute_UseDefaultBrowserSetup,
                AnchorStyles.Right,
                null,
                0);
            // Of the five help buttons, only this one and hp4 and hp5 also get a HelpSystemCSHID.
            // hp4 and hp5 pass this as the third argument where the first three pass null.
            hp.HelpText = S.Get(210, "In order for Browser Setup options to take effect, the Help system must be launched via another browser window using JavaScript, similarly to launching the Help system using context-sensitive Help. For more information and samples, click the Help icon below.");
            hp.HelpSystemCSHID = "CSH:Using_CSH_to_Open_WebHelp";

            var hp2 = CreateQuickHelpButton(
                sync_attribute_NavigationLinkTop,
                AnchorStyles.Right,
                null,
                0);
            hp2.HelpText = S.Get(211, "Topics may be viewed as standalone by opening them directly from the output content folder. Enabling these options causes a hyperlink to be included in each topic that opens the topic within the entire Help system.");

            var hp3 = CreateQuickHelpButton(
                sync_attribute_EnableResponsiveOutput,
                AnchorStyles.Right,
                null,
                0);
            hp3.HelpText = S.Get(256, "If this option is disabled, multiple skins in the output will not be supported.");

            var hp4 = CreateQuickHelpButton(
                sync_attribute_AutoSyncTOC,
                AnchorStyles.Right,
                this,
                0);
            // This text and hp5's are literal strings, not taken from S.Get.
            hp4.HelpText = "You can customize your output so that users can always see where the current topic belongs in the TOC, even if they did not access the topic via the TOC. When users navigate from topic to topic in the output, the TOC automatically changes accordingly, highlighting the topic that is open. This option has a relationship with the \"Embed Visible TOC Entries\" field, which can affect its behavior. For more information, click the following Help icon.";
            hp4.HelpSystemCSHID = "Automatically_Synchronize_TOC";

            var hp5 = CreateQuickHelpButton(
                sync_attribute_EmbedVisibleTocEntries,
                AnchorStyles.Right,
                this,
                0);
            hp5.HelpText = "For frameless output (HTML5 Side or Top Navigation) you can reduce \"flicker\" effects that users might see when clicking in the main TOC navigation. When this option is enabled, the top-level (i.e., parent) TOC items are preloaded (i.e., embedded) into the output topics. Because of this, the movement (or \"flicker\") when opening topics is less significant. For more information, click the following Help icon.";
            hp5.HelpSystemCSHID = "Embed_Visible_TOC_Entries";

            // These three lists are emptied first, so the items added below are the only ones they
            // hold.
            ClearList(sync_attribute_WebHelpOptions_NavigationPanePosition);
            ClearList(sync_attribute_WebHelpOptions_OffCanvasMenuStyle);
            ClearList(sync_attribute_WebHelpOptions_MainMenuPosition);

            // Pane position ends up as None, Left, Right for a responsive Toolbar skin, Left,
            // Right for other responsive skins, and Left, Right, Top, Bottom for non-responsive
            // skins. Main menu choices exist only in this branch.
            if (Skin.SkinType == SkinType.WebHelpResponsive && Skin.ComponentType == ComponentType.Toolbar)
            {
                AddList(sync_attribute_WebHelpOptions_NavigationPanePosition, "None", S.Get(323, "None"));
                AddList(sync_attribute_WebHelpOptions_MainMenuPosition, "None", S.Get(324, "None"));
                AddList(sync_attribute_WebHelpOptions_MainMenuPosition, "Top", S.Get(315, "Top"));
                AddList(sync_attribute_WebHelpOptions_MainMenuPosition, "Left", S.Get(29, "Left"));
                AddList(sync_attribute_WebHelpOptions_MainMenuPosition, "Right", S.Get(30, "Right"));

                // Fixed-header choices come from the skin's stored MainMenuPosition here. Later
                // changes in the combo go through SetFixedHeaderOptions. Outside this branch the
                // fixed-header list gets no items here.
                this.AddFixedHeaderOptions(Skin.MainMenuPosition);
            }
            AddList(sync_attribute_WebHelpOptions_NavigationPanePosition, "Left", S.Get(29, "Left"));
            AddList(sync_attribute_WebHelpOptions_NavigationPanePosition, "Right", S.Get(30, "Right"));
            AddList(sync_attribute_WebHelpOptions_OffCanvasMenuStyle, "Drilldown", S.Get(300, "Drilldown"));
            // The stored key is "Accordion" while the user sees "Tree", so code comparing values
            // must use the key.
            AddList(sync_attribute_WebHelpOptions_OffCanvasMenuStyle, "Accordion", S.Get(301, "Tree"));
            // If no style is selected, the first item, "Drilldown", is chosen.
            if (GetControlString(sync_attribute_WebHelpOptions_OffCanvasMenuStyle) == null)
            {
                sync_attribute_WebHelpOptions_OffCanvasMenuStyle.SelectedIndex = 0;
            }

            // Top and Bottom are appended after Left and Right, so they come last in the list.
            if (Skin.SkinType != SkinType.WebHelpResponsive)
            {
                this.AddList(this.sync_attribute_WebHelpOptions_NavigationPanePosition, "Top", S.Get(31, "Top"));
                this.AddList(this.sync_attribute_WebHelpOptions_NavigationPanePosition, "Bottom", S.Get(32, "Bottom"));
            }

            // For example, a responsive Toolbar skin shows main menu, slide-out style, fixed
            // header, logo, TOC, skin, micro content and proxy settings. It hides pane size,
            // browser, topic, responsive output, hide-on-startup and both accordion panels.
            mOffCanvasMenuStylePanel.Visible = Skin.ComponentType == ComponentType.Toolbar;
            mHideNavigationOnStartupPanel.Visible = Skin.ComponentType != ComponentType.Toolbar;
            mMainMenuPanel.Visible = Skin.ComponentType == ComponentType.Toolbar;
            mEnableStickyHeaderPanel.Visible = Skin.ComponentType == ComponentType.Toolbar;
            logoSettingPanel.Visible = Skin.ComponentType == ComponentType.Toolbar;
            mVisibleAccordionItemsPanel.Visible = Skin.SkinType != SkinType.WebHelpResponsive;
            mExcludeAccordionPanel.Visible = Skin.SkinType != SkinType.WebHelpResponsive;
            mPaneSizePanel.Visible = Skin.ComponentType != ComponentType.Toolbar;
            mBrowserSettings.Visible = Skin.ComponentType != ComponentType.Toolbar;
            mTopicSettings.Visible = Skin.ComponentType != ComponentType.Toolbar;
            // Shown only for a responsive skin whose ComponentType is not Toolbar.
            mResponsiveOutputSettings.Visible = Skin.SkinType == SkinType.WebHelpResponsive && Skin.ComponentType != ComponentType.Toolbar;
            mTocSettings.Visible = Skin.ComponentType == ComponentType.Toolbar;
            mSkinSettings.Visible = Skin.SkinType == SkinType.WebHelpResponsive;
            mMicroContentSettings.Visible = Skin.SkinType == SkinType.WebHelpResponsive;
            mProxySettings.Visible = Skin.SkinType == SkinType.WebHelpResponsive && Skin.ComponentType == ComponentType.Toolbar;
            // Five browser options, each stored under a key equal to its English label.
            this.ClearList(this.sync_attribute_BrowserSetup);
            this.AddList(this.sync_attribute_BrowserSetup, "Toolbar", S.Get(33, "Toolbar"));
            this.AddList(this.sync_attribute_BrowserSetup, "Menu", S.Get(34, "Menu"));
            this.AddList(this.sync_attribute_BrowserSetup, "LocationBar", S.Get(35, "LocationBar"));
            this.AddList(this.sync_attribute_BrowserSetup, "StatusBar", S.Get(36, "StatusBar"));
            this.AddList(this.sync_attribute_BrowserSetup, "Resizable", S.Get(37, "Resizable"));
            AddDefaultList(sync_attribute_LogoUrl, null);
            // These five lists are filled only for responsive skins. Their groups are hidden
            // otherwise, since both micro content and proxy groups need WebHelpResponsive. Keys
            // are the MicroContentComponentViewMode names, and each label has its own string id.
            if (Skin.SkinType == SkinType.WebHelpResponsive)
            {
                this.AddList(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(349, "Plain Text"));
                this.AddList(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(350, "Drop-Down"));
                this.AddList(this.sync_attribute_MicroContentOptions_FeaturedSnippetsViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(351, "Truncated"));
                this.AddList(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(352, "Plain Text"));
                this.AddList(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(353, "Drop-Down"));
                this.AddList(this.sync_attribute_MicroContentOptions_KnowledgePanelViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(354, "Truncated"));
                this.AddList(this.sync_attribute_ProxyOptions_FAQProxyViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(355, "Plain Text"));
                this.AddList(this.sync_attribute_ProxyOptions_FAQProxyViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(356, "Drop-Down"));
                this.AddList(this.sync_attribute_ProxyOptions_FAQProxyViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(357, "Truncated"));
                this.AddList(this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(358, "Plain Text"));
                this.AddList(this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(359, "Drop-Down"));
                this.AddList(this.sync_attribute_ProxyOptions_KnowledgeProxyViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(360, "Truncated"));
                this.AddList(this.sync_attribute_ProxyOptions_PromotionProxyViewMode, MicroContentComponentViewMode.PlainText.ToString(), S.Get(361, "Plain Text"));
                this.AddList(this.sync_attribute_ProxyOptions_PromotionProxyViewMode, MicroContentComponentViewMode.DropDown.ToString(), S.Get(362, "Drop-Down"));
                this.AddList(this.sync_attribute_ProxyOptions_PromotionProxyViewMode, MicroContentComponentViewMode.Truncated.ToString(), S.Get(363, "Truncated"));
            }

            base.OnDialogInit(e);
        }

        /// <summary>
        /// Rebuilds the preview image, enables or disables dependent controls, shows the depth
        /// panel and fills in a missing fixed-header value. base.OnUpdateUI runs last.
        /// </summary>
        protected override void OnUpdateUI(Control c)
        {
            var navigationPosition = GetControlString(sync_attribute_WebHelpOptions_NavigationPanePosition);
            // A null or empty selection is previewed as "Left".
            if (string.IsNullOrEmpty(navigationPosition)) navigationPosition = "Left";
            string skinFolder = string.Empty;
            string imageUrl = null;
            if (Skin.SkinType == SkinType.WebHelpResponsive)
            {
                // An empty TemplateName counts as "Default". SkinType is written by its enum name,
                // giving a folder such as "WebHelpResponsive/Default/".
                var templateName = string.IsNullOrEmpty(Skin.TemplateName) ? "Default" : Skin.TemplateName;
                skinFolder = $"{Skin.SkinType}/{templateName}/";
                // Only non-default templates get an image that also names the skin's main menu
                // position. For example, template "X" with MainMenuPosition "Top" and pane "Right"
                // gives
                // "resources:Images/SkinEditor/WebHelpResponsive/X/NavigationPanePosition_Top_Right.png".
                if (templateName != "Default")
                {
                    imageUrl = "resources:Images/SkinEditor/" + skinFolder + "NavigationPanePosition_" + Skin.MainMenuPosition + "_" + navigationPosition + ".png";
                }
            }

            // The preview image is loaded and assigned only while PreviewMode is false.
            if (!PreviewMode)
            {
                // Without a template-specific path, the name omits the menu position. A responsive
                // Default skin with pane "Left" gives
                // ".../SkinEditor/WebHelpResponsive/Default/NavigationPanePosition_Left.png".
                // Non-responsive skins leave skinFolder empty, giving
                // ".../SkinEditor/NavigationPanePosition_Left.png".
                var url = imageUrl == null ? new Url("resources:Images/SkinEditor/" + skinFolder + "NavigationPanePosition_" + navigationPosition + ".png") : new Url(imageUrl);
                var img = ExternalImageManager.Shared.GetImage(url, false);
                mPositionPreview.Image = img;
            }
            // Both breakpoints can be edited only while responsive output is enabled.
            sync_attribute_WebHelpOptions_MobileBreakpoint.Enabled = sync_attribute_EnableResponsiveOutput.Checked;
            sync_attribute_WebHelpOptions_TabletBreakpoint.Enabled = sync_attribute_EnableResponsiveOutput.Checked;
            // The browser option list is usable only when the browser defaults box is unchecked.
            sync_attribute_BrowserSetup.Enabled = !sync_attribute_UseDefaultBrowserSetup.Checked;
            // Depth applies only to a Top main menu. The comparison uses the item's key, not its
            // displayed text, which is localized.
            mMenuLevelsToShowPanel.Visible = Skin.ComponentType == ComponentType.Toolbar && GetControlString(sync_attribute_WebHelpOptions_MainMenuPosition) == "Top";

            // Fills in a fixed-header value only when none is selected: "None" if the main menu is
            // "Top", "All" for any other value. "All" exists in both option sets and "None" only
            // in the Top set, so each seed matches an item that AddFixedHeaderOptions adds.
            // OnMainUpdateUI is called only when RunOperation returns true.
            if (GetControlString(sync_attribute_WebHelpOptions_EnableSticky) == null)
            {
                string value = GetControlString(sync_attribute_WebHelpOptions_MainMenuPosition) == "Top" ? "None" : "All";
                SetControl(sync_attribute_WebHelpOptions_EnableSticky, value);
                if(RunOperation(sync_attribute_WebHelpOptions_EnableSticky, GetControl(sync_attribute_WebHelpOptions_EnableSticky)))
                {
                    OnMainUpdateUI(sync_attribute_WebHelpOptions_EnableSticky);
                }
            }
            // Runs after this page's own updates.
            base.OnUpdateUI(c);
        }

        /// <summary>
        /// The base handles the change first. A new main menu position then rebuilds the
        /// fixed-header choices.
        /// </summary>
        protected override void OnSelectedIndexChanged(Control c)
        {
            base.OnSelectedIndexChanged(c);
            if (c == sync_attribute_WebHelpOptions_MainMenuPosition)
            {
                SetFixedHeaderOptions();
            }
        }

        /// <summary>
        /// Adds nothing beyond the base behaviour.
        /// </summary>
        protected override void OnAcceptInput(EventArgs e)
        {
            base.OnAcceptInput(e);
        }

        protected override void OnValidateInput(System.ComponentModel.CancelEventArgs e)
        {
            // The base checks run first. The Skin ID check below runs whether or not the base has
            // already set e.Cancel.
            base.OnValidateInput(e);

            // A Skin ID such as "my skin" fails because of the space, while "MySkin" passes.
            if (!System.Uri.IsWellFormedUriString(sync_attribute_SkinID.Text, UriKind.Relative))
            {
                UA.Format(S.Get(254, "Skin ID names may not contain spaces or any of the following characters: \"\\<>[]#^|%"));
                UA.ReportWarning();
                ShowValidationError(sync_attribute_SkinID);
                // Setting Cancel reports the failure to the caller of this validation, after the
                // Skin ID field has been marked.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Defaults for the two combo boxes are whatever item was added first, or null when the
        /// list is empty. For a responsive Toolbar skin that is the "None" entry for main menu
        /// position. For fixed header it is "None" when the menu is "Top" and "Web" otherwise.
        /// </summary>
        public override object GetDefaultValue(System.Windows.Forms.Control c)
        {
            if(c == sync_attribute_SkinID)
            {
                return Skin.SkinID;
            }
            else if (c == sync_attribute_WebHelpOptions_EnableSticky)
            {
                return sync_attribute_WebHelpOptions_EnableSticky.Items.Count > 0 ? sync_attribute_WebHelpOptions_EnableSticky.Items[0] : null;
            }
            else if (c == sync_attribute_WebHelpOptions_MainMenuPosition)
            {
                return sync_attribute_WebHelpOptions_MainMenuPosition.Items.Count > 0 ? sync_attribute_WebHelpOptions_MainMenuPosition.Items[0] : null;
            }
            return base.GetDefaultValue(c);
        }

        /// <summary>
        /// Removes the same five handlers added in the constructor before the base cleanup. A new
        /// delegate for the same target and method compares equal, so the -= finds the handler that
        /// was added.
        /// </summary>
        protected override void DisposeDialog(bool disposing)
        {
            mNavigationSettings.MouseDown -= new MouseEventHandler(groupBox_MouseDown);
            mBrowserSettings.MouseDown -= new MouseEventHandler(groupBox_MouseDown);
            mTopicSettings.MouseDown -= new MouseEventHandler(groupBox_MouseDown);
            mResponsiveOutputSettings.MouseDown -= new MouseEventHandler(groupBox_MouseDown);
            mSkinSettings.MouseDown -= new MouseEventHandler(groupBox_MouseDown);
            base.DisposeDialog(disposing);
        }

        #region [***   UI HANDLING   ***]

        /// <summary>
        /// Keeps keyboard use of the browser list to moving and toggling.
        /// </summary>
        private void sync_attribute_BrowserSetup_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow keys needed to move up, down and space bar for checking
            if (e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Space)
            {
                // Up, Down and Space keep their normal behaviour. Any other key gets
                // SuppressKeyPress, so its KeyPress and KeyUp do not reach the list.
                return;
            }
            // Disable all other keys
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Opens a project file picker rooted at the project's content folder, filtered to .htm,
        /// .html and .xhtm files. If the user cancels and the result is null, the logo field stays
        /// as it was.
        /// </summary>
        private void PickTopic(object sender, EventArgs e)
        {
            IUrl u = CustomOpenFileDialog.SelectProjectUrl(
                (Control)sender, Skin.Project.ContentFolder, null, S.Get(236, "Select Topic"),
                null, S.Get(237, "Content files (*.htm;*.html;*.xhtm)|*.htm;*.html;*.xhtm"), false, false, true,
                true, null, Skin.Project
                );
            if (u != null)
            {
                // The chosen URL is stored relative to the project's BaseUrl, then RunOperation is
                // run for the logo field.
                sync_attribute_LogoUrl.Text = u.ToRelative(Skin.Project.BaseUrl).ToString();
                RunOperation(sync_attribute_LogoUrl);
            }
        }

        #endregion

        #region Fixed Header Options Helper 
        /// <summary>
        /// Only appends items. SetFixedHeaderOptions empties the list before calling it.
        /// </summary>
        private void AddFixedHeaderOptions(string menuPosition)
        {
            // "Top" gets None, Web, Tablet & Mobile, Mobile and All. Any other position, including
            // null, gets only Web and All.
            if (menuPosition == "Top")
            {
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "None", S.Get(302, "None"));
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "Web", S.Get(303, "Web"));
                // Stored as "TabletANDMobile" but shown as "Tablet & Mobile".
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "TabletANDMobile", S.Get(304, "Tablet & Mobile"));
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "Mobile", S.Get(305, "Mobile"));
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "All", S.Get(306, "All"));
            }
            else
            {
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "Web", S.Get(303, "Web"));
                AddList(sync_attribute_WebHelpOptions_EnableSticky, "All", S.Get(306, "All"));
            }
        }

        /// <summary>
        /// Rebuilds the fixed-header list for the current main menu position and puts the earlier
        /// choice back. For example, with "All" selected, switching between "Top" and "Left" keeps
        /// "All", since both sets contain it.
        /// </summary>
        private void SetFixedHeaderOptions()
        {
            // Read before ClearList empties the list, so the earlier choice can be restored
            // afterwards.
            var oldValue = GetControlString(sync_attribute_WebHelpOptions_EnableSticky);
            var menuPosition = GetControlString(sync_attribute_WebHelpOptions_MainMenuPosition);
            ClearList(sync_attribute_WebHelpOptions_EnableSticky);
            AddFixedHeaderOptions(menuPosition);
            // Re-selects the saved value in the rebuilt list.
            SetControl(sync_attribute_WebHelpOptions_EnableSticky, oldValue);
        }
        #endregion
    }
}
