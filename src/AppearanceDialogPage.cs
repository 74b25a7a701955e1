/*
 * A settings page for a skin editor dialog that edits the skin's caption, its feature-tab list and
 * default tab, its TOC, index and glossary options, and what happens to unreferenced images on
 * save. Project, skin file and styles document are looked up from the caller editor on every
 * access, so that editor must be a CatapultSkinEditor. OnDialogInit fills the tab list according
 * to SkinType, runs the base init, and then marks the stored default tab. The Make Default button
 * and OnSetPath both go through SetDefault to relabel the default item, and OnDialogVisible
 * recounts unused images each time the page is shown.
 */
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultProjectUserInterfaceKit;
using TELTATRO.ControlsKit;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.CatapultSkinEditorKit
{
	public class AppearanceDialogPage : Dialog
	{
		private IContainer components;
		private Label mLabel;
		private ComboBox sync_attribute_Title;
		private Label label1;
		private CheckedListBox sync_attribute_Tabs;
		private Button mMakeDefault;
		private GroupBox sync_attribute_RemoveImagesOnSave;
		private RadioButton removeRadioButton;
		private RadioButton keepRadioButton;
		private Label mLabelUnusuedResources;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel2;
		private Panel panel1;
		private GroupBox mTocOptions;
		private FlowLayoutPanel flowLayoutPanel1;
		private Panel panel3;
		private CheckBox sync_attribute_AutoSyncTOC;
		private GroupBox mIndexOptions;
		private FlowLayoutPanel flowLayoutPanel2;
		private Panel panel5;
		private CheckBox sync_attribute_IndexPartialWordSearch;
		private GroupBox mGlossaryOptions;
		private FlowLayoutPanel flowLayoutPanel3;
		private Panel panel4;
		private CheckBox sync_attribute_GlossaryPartialWordSearch;
		private Button mInsertVariableButton;

		public CatapultProject Project
		{
			get
			{
				// The `as` cast yields null when the caller editor is some other type, so the
				// `.Project` access then throws NullReferenceException.
				return (FindCallerEditor() as CatapultSkinEditor).Project;
			}
		}

		/// <summary>
		/// Holds the enum's default value when the parameterless constructor is used, and
		/// OnDialogInit then builds the tab list for that value.
		/// </summary>
		private SkinType SkinType { get; set; }

		private CatapultSkinFile SkinFile
		{
			get
			{
				return ((CatapultSkinEditor)FindCallerEditor()).SkinFile;
			}
		}

		private XmlStylesDocument StylesDocument
		{
			get
			{
				return SkinFile.Stylesheet.SourceDocument;
			}
		}


		public AppearanceDialogPage()
		{
			InitializeComponent();
			mInsertVariableButton.ImageList = ExternalImageManager.Shared.GetImageList(new Url("resources:Images/Commands/TextInsertVariableCommand.Image.bmp", UrlParseOptions.None, UriKind.RelativeOrAbsolute));
			mInsertVariableButton.ImageIndex = 0;

			SetToolTip(mInsertVariableButton, S.Get(244, "Select Variable"));
		}

		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings();
			mLabel.Text = S.Get(9, "Caption:");
			label1.Text = S.Get(10, "Features:");
			mMakeDefault.Text = S.Get(11, "Make Default");
			sync_attribute_AutoSyncTOC.Text = S.Get(13, "Automatically Synchronize TOC");
			Text = S.Get(14, "General");
			sync_attribute_RemoveImagesOnSave.Text = S.Get(118, "Unreferenced Images:");
			mLabelUnusuedResources.Text = S.Get(142, "There are 000 unused images in this skin.");
			removeRadioButton.Text = S.Get(145, "Remove On Save");
			keepRadioButton.Text = S.Get(148, "Keep");
			mTocOptions.Text = S.Get(249, "TOC Options:");
			sync_attribute_IndexPartialWordSearch.Text = S.Get(248, "Partial Word Search");
			mIndexOptions.Text = S.Get(247, "Index Options:");
			sync_attribute_GlossaryPartialWordSearch.Text = S.Get(246, "Partial Word Search");
			mGlossaryOptions.Text = S.Get(245, "Glossary Options:");
		}

		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before the skin type is
		/// stored. OnDialogInit reads that skin type later.
		/// </summary>
		public AppearanceDialogPage(SkinType skinType) : this()
		{
			SkinType = skinType;
		}


		protected override void OnDialogInit(EventArgs e)
		{
			ClearList(sync_attribute_Tabs);
			AddList(sync_attribute_Tabs, "TOC", S.Get(1, "TOC"));
			AddList(sync_attribute_Tabs, "Index", S.Get(2, "Index"));
			// The skin type decides which tabs are listed. A Widget skin gets TOC, Index, Search,
			// Glossary and Browse Sequences, but no Favorites and no Community.
			if (SkinType == SkinType.Tri_Pane || SkinType == SkinType.Widget
				|| SkinType == SkinType.CustomWindow || SkinType == SkinType.Custom || SkinType == SkinType.HTMLXSLT || SkinType == SkinType.HTMLHelp || SkinType == SkinType.PDF)
			{
				AddList(sync_attribute_Tabs, "Search", S.Get(3, "Search"));
			}
			AddList(sync_attribute_Tabs, "Glossary", S.Get(4, "Glossary"));
			AddList(sync_attribute_Tabs, "BrowseSequences", S.Get(5, "Browse Sequences"));
			if (SkinType == SkinType.Tri_Pane || SkinType == SkinType.Custom
				|| SkinType == SkinType.CustomWindow || SkinType == SkinType.HTMLXSLT || SkinType == SkinType.HTMLHelp || SkinType == SkinType.PDF)
			{
				AddList(sync_attribute_Tabs, "Favorites", S.Get(6, "Favorites"));
			}
			if (SkinType != SkinType.Widget)
			{
				AddList(sync_attribute_Tabs, "Community", S.Get(121, "Community"));
			}
			// Expand the size to list all of the items
			sync_attribute_Tabs.Height = (sync_attribute_Tabs.Items.Count * (sync_attribute_Tabs.ItemHeight)) + 4;

			QuickHelpFlatButton quickHelp = CreateQuickHelpButton(removeRadioButton, AnchorStyles.Right);
			quickHelp.HelpText = S.Get(255, "Use this button to remove images that are not being used by the skin and are embedded within the skin file ");
			quickHelp.HelpSystemCSHID = "Remove_Embedded_Skin_Images";

			SetDefaultValue(sync_attribute_IndexPartialWordSearch, true);
			SetDefaultValue(sync_attribute_GlossaryPartialWordSearch, true);

			base.OnDialogInit(e); // important to call this AFTER everything else is done
			// Preview mode and Widget skins skip default-tab marking. Widget skins also hide the
			// Make Default button in OnDialogActivated.
			if (!PreviewMode)
			{
				if (SkinType != SkinType.Widget)
				{
					string def = GetStringFromPropertyBag("attribute_DefaultTab", null);
					SetDefault(def);
				}
			}
		}

		public void RefreshImagesLabel()
		{
			// The count is asked from the styles document each time, so it reflects edits made
			// since the page was last shown.
			mLabelUnusuedResources.Text = String.Format(S.Get(152, "Unused Images: {0}"), StylesDocument.GetNumberOfUnusedResources());
		}

		private void SetDefault(string def)
		{
			// Clears any earlier "(default)" suffix first, so only the newly chosen item carries
			// it. A null or empty value leaves every item unmarked.
			ResetItemLabels(sync_attribute_Tabs);
			if (!String.IsNullOrEmpty(def))
			{
				DialogItem item = FindItem(sync_attribute_Tabs, def);
				// A stored key that is not among the listed tabs throws. For example, "Favorites"
				// throws on a Widget skin, whose list has no Favorites entry.
				if (item == null)
					throw (new Exception(S.Get(212, "Invalid default tab: ") + def));
				item.Label = String.Format(S.Get(88, "{0} (default)"), item.OriginalLabel);
			}
			sync_attribute_Tabs.Invalidate();
		}


		protected override void OnDialogActivated(EventArgs e)
		{
			// Group visibility is recomputed on every activation. CustomFullPage is the only type
			// that shows the index and glossary groups.
			mMakeDefault.Visible = SkinType != SkinType.Widget;
			mTocOptions.Visible = (SkinType == SkinType.Tri_Pane || SkinType == SkinType.CustomFullPage || SkinType == SkinType.HTMLXSLT || SkinType == SkinType.CustomWindow || SkinType == SkinType.Custom);
			mIndexOptions.Visible = (SkinType == SkinType.CustomFullPage);
			mGlossaryOptions.Visible = (SkinType == SkinType.CustomFullPage);
			base.OnDialogActivated(e);
		}

		protected override void OnDialogVisible(EventArgs e)
		{
			RefreshImagesLabel();
			base.OnDialogVisible(e);
		}

		protected override void OnAcceptInput(EventArgs e)
		{
			base.OnAcceptInput(e);
		}

		protected override void OnSetPath(PropertyPath path, object val)
		{
			// Only a change to the default-tab path relabels the list. Every path, including this
			// one, is still passed to the base class.
			DialogPropertyPath tabPath = new DialogPropertyPath("attribute_DefaultTab");
			if (path.Equals(tabPath))
			{
				string def = GetStringFromPropertyBag(tabPath, null);
				SetDefault(def);
			}
			base.OnSetPath(path, val);
		}


		protected override bool OnControlClicked(Control c)
		{
			if (c == mMakeDefault)
			{
				// Returning true reports the click as handled even though nothing is done when no
				// item is selected.
				if (sync_attribute_Tabs.SelectedItem == null)
					return true;
				// Value is the internal key such as "TOC", not the localized label. That key is
				// what gets stored under attribute_DefaultTab.
				string def = (sync_attribute_Tabs.SelectedItem as DialogItem).Value.ToString();
				SetDefault(def);
				RunOperation("attribute_DefaultTab", def, S.Get(8, "DefaultTab"));
				return true;
			}
			return base.OnControlClicked(c);
		}

		protected override void OnUpdateUI(Control c)
		{
			// Keeps Make Default clickable only while an item is selected, which matches the null
			// check in OnControlClicked.
			mMakeDefault.Enabled = (sync_attribute_Tabs.SelectedItem != null);
			base.OnUpdateUI(c);
		}

		private void sync_attribute_Tabs_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Up, Down and Space reach the list. Any other key, such as a letter that would
			// jump to a matching item, is suppressed.
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Space)
				return;

			e.SuppressKeyPress = true;
		}

		private void mInsertVariableButton_Click(object sender, EventArgs e)
		{
			using (SelectVariableDialog d = new SelectVariableDialog())
			{
				d.Project = Project;

				if (d.Run(this) == DialogResult.OK)
				{
					// The caret position is read before Text is changed, because replacing Text
					// moves the selection. With "Help Title" and "Title" selected (start 5, length
					// 5), the text first becomes "Help " and the variable is then inserted at
					// position 5.
					var selectionStart = sync_attribute_Title.SelectionStart;
					var textVariable = VariableFormatter.FormatTextVariable(d.Selected);

					if (sync_attribute_Title.SelectionLength > 0)
					{
						sync_attribute_Title.Text = sync_attribute_Title.Text.Remove(selectionStart, sync_attribute_Title.SelectionLength);
					}
					sync_attribute_Title.Text = sync_attribute_Title.Text.Insert(selectionStart, textVariable);

					// A variable is added to the recent list only after a confirmed selection.
					VariableManager.Instance.AddToRecent(d.Selected);
					sync_attribute_Title.Focus();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout suspended, and resumes layout only after every
		/// control has been added and sized.
		/// </summary>
		private void InitializeComponent()
		{
			mLabel = new Label();
			sync_attribute_Title = new ComboBox();
			label1 = new Label();
			sync_attribute_Tabs = new CheckedListBox();
			mMakeDefault = new Button();
			sync_attribute_RemoveImagesOnSave = new GroupBox();
			mLabelUnusuedResources = new Label();
			removeRadioButton = new RadioButton();
			keepRadioButton = new RadioButton();
			tableLayoutPanel1 = new TableLayoutPanel();
			mGlossaryOptions = new GroupBox();
			flowLayoutPanel3 = new FlowLayoutPanel();
			panel4 = new Panel();
			sync_attribute_GlossaryPartialWordSearch = new CheckBox();
			mIndexOptions = new GroupBox();
			flowLayoutPanel2 = new FlowLayoutPanel();
			panel5 = new Panel();
			sync_attribute_IndexPartialWordSearch = new CheckBox();
			panel2 = new Panel();
			panel1 = new Panel();
			mInsertVariableButton = new Button();
			mTocOptions = new GroupBox();
			flowLayoutPanel1 = new FlowLayoutPanel();
			panel3 = new Panel();
			sync_attribute_AutoSyncTOC = new CheckBox();
			sync_attribute_RemoveImagesOnSave.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			mGlossaryOptions.SuspendLayout();
			flowLayoutPanel3.SuspendLayout();
			panel4.SuspendLayout();
			mIndexOptions.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			panel5.SuspendLayout();
			panel2.SuspendLayout();
			panel1.SuspendLayout();
			mTocOptions.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			panel3.SuspendLayout();
			SuspendLayout();
			//
			// mLabel
			//
			mLabel.AutoSize = true;
			mLabel.Location = new Point(-1, 4);
			mLabel.Name = "mLabel";
			mLabel.Size = new Size(46, 13);
			mLabel.TabIndex = 0;
			mLabel.Text = "Caption:";
			//
			// sync_attribute_Title
			//
			sync_attribute_Title.FormattingEnabled = true;
			sync_attribute_Title.Location = new Point(0, 20);
			sync_attribute_Title.Name = "sync_attribute_Title";
			sync_attribute_Title.Size = new Size(291, 21);
			sync_attribute_Title.TabIndex = 1;
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Location = new Point(-1, 4);
			label1.Name = "label1";
			label1.Size = new Size(51, 13);
			label1.TabIndex = 0;
			label1.Text = "Features:";
			//
			// sync_attribute_Tabs
			//
			sync_attribute_Tabs.CheckOnClick = true;
			sync_attribute_Tabs.FormattingEnabled = true;
			sync_attribute_Tabs.Location = new Point(0, 20);
			sync_attribute_Tabs.Name = "sync_attribute_Tabs";
			sync_attribute_Tabs.Size = new Size(218, 94);
			sync_attribute_Tabs.TabIndex = 1;
			sync_attribute_Tabs.KeyDown += new KeyEventHandler(sync_attribute_Tabs_KeyDown);
			//
			// mMakeDefault
			//
			mMakeDefault.Location = new Point(224, 20);
			mMakeDefault.Name = "mMakeDefault";
			mMakeDefault.Size = new Size(103, 23);
			mMakeDefault.TabIndex = 2;
			mMakeDefault.Text = "Make Default";
			//
			// sync_attribute_RemoveImagesOnSave
			//
			sync_attribute_RemoveImagesOnSave.Controls.Add(mLabelUnusuedResources);
			sync_attribute_RemoveImagesOnSave.Controls.Add(removeRadioButton);
			sync_attribute_RemoveImagesOnSave.Controls.Add(keepRadioButton);
			sync_attribute_RemoveImagesOnSave.Location = new Point(3, 365);
			sync_attribute_RemoveImagesOnSave.Name = "sync_attribute_RemoveImagesOnSave";
			sync_attribute_RemoveImagesOnSave.Size = new Size(327, 99);
			sync_attribute_RemoveImagesOnSave.TabIndex = 5;
			sync_attribute_RemoveImagesOnSave.TabStop = false;
			sync_attribute_RemoveImagesOnSave.Text = "Unreferenced Images:";
			//
			// mLabelUnusuedResources
			//
			mLabelUnusuedResources.AutoSize = true;
			mLabelUnusuedResources.Location = new Point(5, 72);
			mLabelUnusuedResources.Name = "mLabelUnusuedResources";
			mLabelUnusuedResources.Size = new Size(83, 13);
			mLabelUnusuedResources.TabIndex = 2;
			mLabelUnusuedResources.Text = "Unused images:";
			//
			// removeRadioButton
			//
			removeRadioButton.AutoSize = true;
			removeRadioButton.Location = new Point(8, 42);
			removeRadioButton.Name = "removeRadioButton";
			removeRadioButton.Size = new Size(110, 17);
			removeRadioButton.TabIndex = 1;
			removeRadioButton.Tag = "true";
			removeRadioButton.Text = "Remove On Save";
			removeRadioButton.UseVisualStyleBackColor = true;
			//
			// keepRadioButton
			//
			keepRadioButton.AutoSize = true;
			keepRadioButton.Checked = true;
			keepRadioButton.Location = new Point(8, 19);
			keepRadioButton.Name = "keepRadioButton";
			keepRadioButton.Size = new Size(50, 17);
			keepRadioButton.TabIndex = 0;
			keepRadioButton.TabStop = true;
			keepRadioButton.Tag = "false";
			keepRadioButton.Text = "Keep";
			keepRadioButton.UseVisualStyleBackColor = true;
			//
			// tableLayoutPanel1
			//
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(mGlossaryOptions, 0, 4);
			tableLayoutPanel1.Controls.Add(mIndexOptions, 0, 3);
			tableLayoutPanel1.Controls.Add(panel2, 0, 1);
			tableLayoutPanel1.Controls.Add(sync_attribute_RemoveImagesOnSave, 0, 4);
			tableLayoutPanel1.Controls.Add(panel1, 0, 0);
			tableLayoutPanel1.Controls.Add(mTocOptions, 0, 2);
			tableLayoutPanel1.Location = new Point(12, 3);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 5;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.Size = new Size(334, 471);
			tableLayoutPanel1.TabIndex = 0;
			//
			// mGlossaryOptions
			//
			mGlossaryOptions.AutoSize = true;
			mGlossaryOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			mGlossaryOptions.Controls.Add(flowLayoutPanel3);
			mGlossaryOptions.Location = new Point(3, 304);
			mGlossaryOptions.Name = "mGlossaryOptions";
			mGlossaryOptions.Padding = new Padding(12, 12, 12, 0);
			mGlossaryOptions.Size = new Size(327, 55);
			mGlossaryOptions.TabIndex = 4;
			mGlossaryOptions.TabStop = false;
			mGlossaryOptions.Text = "Glossary Options:";
			//
			// flowLayoutPanel3
			//
			flowLayoutPanel3.AutoSize = true;
			flowLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayoutPanel3.Controls.Add(panel4);
			flowLayoutPanel3.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel3.Location = new Point(8, 18);
			flowLayoutPanel3.Margin = new Padding(0);
			flowLayoutPanel3.Name = "flowLayoutPanel3";
			flowLayoutPanel3.Size = new Size(307, 24);
			flowLayoutPanel3.TabIndex = 8;
			//
			// panel4
			//
			panel4.Controls.Add(sync_attribute_GlossaryPartialWordSearch);
			panel4.Location = new Point(0, 0);
			panel4.Margin = new Padding(0);
			panel4.Name = "panel4";
			panel4.Size = new Size(307, 24);
			panel4.TabIndex = 0;
			//
			// sync_attribute_GlossaryPartialWordSearch
			//
			sync_attribute_GlossaryPartialWordSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			sync_attribute_GlossaryPartialWordSearch.AutoSize = true;
			sync_attribute_GlossaryPartialWordSearch.Location = new Point(0, 3);
			sync_attribute_GlossaryPartialWordSearch.Name = "sync_attribute_GlossaryPartialWordSearch";
			sync_attribute_GlossaryPartialWordSearch.Size = new Size(121, 17);
			sync_attribute_GlossaryPartialWordSearch.TabIndex = 0;
			sync_attribute_GlossaryPartialWordSearch.Text = "Partial Word Search";
			//
			// mIndexOptions
			//
			mIndexOptions.AutoSize = true;
			mIndexOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			mIndexOptions.Controls.Add(flowLayoutPanel2);
			mIndexOptions.Location = new Point(3, 243);
			mIndexOptions.Name = "mIndexOptions";
			mIndexOptions.Padding = new Padding(12, 12, 12, 0);
			mIndexOptions.Size = new Size(327, 55);
			mIndexOptions.TabIndex = 3;
			mIndexOptions.TabStop = false;
			mIndexOptions.Text = "Index Options:";
			//
			// flowLayoutPanel2
			//
			flowLayoutPanel2.AutoSize = true;
			flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayoutPanel2.Controls.Add(panel5);
			flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel2.Location = new Point(8, 18);
			flowLayoutPanel2.Margin = new Padding(0);
			flowLayoutPanel2.Name = "flowLayoutPanel2";
			flowLayoutPanel2.Size = new Size(307, 24);
			flowLayoutPanel2.TabIndex = 8;
			//
			// panel5
			//
			panel5.Controls.Add(sync_attribute_IndexPartialWordSearch);
			panel5.Location = new Point(0, 0);
			panel5.Margin = new Padding(0);
			panel5.Name = "panel5";
			panel5.Size = new Size(307, 24);
			panel5.TabIndex = 0;
			//
			// sync_attribute_IndexPartialWordSearch
			//
			sync_attribute_IndexPartialWordSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			sync_attribute_IndexPartialWordSearch.AutoSize = true;
			sync_attribute_IndexPartialWordSearch.Location = new Point(0, 3);
			sync_attribute_IndexPartialWordSearch.Name = "sync_attribute_IndexPartialWordSearch";
			sync_attribute_IndexPartialWordSearch.Size = new Size(121, 17);
			sync_attribute_IndexPartialWordSearch.TabIndex = 0;
			sync_attribute_IndexPartialWordSearch.Text = "Partial Word Search";
			//
			// panel2
			//
			panel2.AutoSize = true;
			panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panel2.Controls.Add(sync_attribute_Tabs);
			panel2.Controls.Add(label1);
			panel2.Controls.Add(mMakeDefault);
			panel2.Location = new Point(3, 59);
			panel2.Name = "panel2";
			panel2.Size = new Size(328, 117);
			panel2.TabIndex = 1;
			//
			// panel1
			//
			panel1.Controls.Add(sync_attribute_Title);
			panel1.Controls.Add(mLabel);
			panel1.Controls.Add(mInsertVariableButton);
			panel1.Location = new Point(3, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(327, 50);
			panel1.TabIndex = 0;
			//
			// mInsertVariableButton
			//
			mInsertVariableButton.Location = new Point(297, 18);
			mInsertVariableButton.Name = "mInsertVariableButton";
			mInsertVariableButton.Size = new Size(30, 24);
			mInsertVariableButton.TabIndex = 2;
			mInsertVariableButton.Click += new EventHandler(mInsertVariableButton_Click);
			//
			// mTocOptions
			//
			mTocOptions.AutoSize = true;
			mTocOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			mTocOptions.Controls.Add(flowLayoutPanel1);
			mTocOptions.Location = new Point(3, 182);
			mTocOptions.Name = "mTocOptions";
			mTocOptions.Padding = new Padding(12, 12, 12, 0);
			mTocOptions.Size = new Size(327, 55);
			mTocOptions.TabIndex = 2;
			mTocOptions.TabStop = false;
			mTocOptions.Text = "TOC Options:";
			//
			// flowLayoutPanel1
			//
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayoutPanel1.Controls.Add(panel3);
			flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel1.Location = new Point(8, 18);
			flowLayoutPanel1.Margin = new Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(307, 24);
			flowLayoutPanel1.TabIndex = 8;
			//
			// panel3
			//
			panel3.Controls.Add(sync_attribute_AutoSyncTOC);
			panel3.Location = new Point(0, 0);
			panel3.Margin = new Padding(0);
			panel3.Name = "panel3";
			panel3.Size = new Size(307, 24);
			panel3.TabIndex = 0;
			//
			// sync_attribute_AutoSyncTOC
			//
			sync_attribute_AutoSyncTOC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			sync_attribute_AutoSyncTOC.AutoSize = true;
			sync_attribute_AutoSyncTOC.Location = new Point(0, 3);
			sync_attribute_AutoSyncTOC.Name = "sync_attribute_AutoSyncTOC";
			sync_attribute_AutoSyncTOC.Size = new Size(174, 17);
			sync_attribute_AutoSyncTOC.TabIndex = 0;
			sync_attribute_AutoSyncTOC.Text = "Automatically Synchronize TOC";
			//
			// AppearanceDialogPage
			//
			AutoScroll = true;
			ClientSize = new Size(360, 485);
			Controls.Add(tableLayoutPanel1);
			MinimizeBox = false;
			MinimumSize = new Size(100, 100);
			Name = "AppearanceDialogPage";
			SizeGripStyle = SizeGripStyle.Show;
			Text = "General";
			sync_attribute_RemoveImagesOnSave.ResumeLayout(false);
			sync_attribute_RemoveImagesOnSave.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			mGlossaryOptions.ResumeLayout(false);
			mGlossaryOptions.PerformLayout();
			flowLayoutPanel3.ResumeLayout(false);
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			mIndexOptions.ResumeLayout(false);
			mIndexOptions.PerformLayout();
			flowLayoutPanel2.ResumeLayout(false);
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			mTocOptions.ResumeLayout(false);
			mTocOptions.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			ResumeLayout(false);
		}
	}
}
