/*
 * Drives the WebHelp Setup, Mobile Options and Localization pages in a live editor window opened
 * on a copy of the sample project. Each test finds controls by name and changes them inside Edit,
 * so the editor records the change like a user's. It then checks the skin document, undo and redo,
 * the file written by FileSaveCommand, and the page as rebuilt by Reopen. Any modal dialog is
 * answered by a WhenShown handler registered before the click that opens it, followed by Check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.CoreKit;
using Xunit;
using static TELTATRO.Tests.UI;
using WinApp = System.Windows.Forms.Application;

namespace TELTATRO.Tests
{
	/// <summary>The WebHelp Setup, Mobile Options and UI Text pages, as the editor hosts them.</summary>
	public class SetupLocalizationTests
	{
		/// <summary>
		/// Setup options live in a WebHelpOptions child of the skin root; the XmlElement indexer
		/// gives null if that child is absent.
		/// </summary>
		private static XmlElement Options(XmlElement root)
		{
			return root["WebHelpOptions"];
		}

		/// <summary>
		/// Joins the Value of each DialogItem in the combo, so the whole list compares as one
		/// string such as Left,Right.
		/// </summary>
		private static string Items(ComboBox combo)
		{
			return string.Join(",", combo.Items.Cast<DialogItem>().Select(i => i.Value));
		}

		[Fact]
		public void SetupOptionsAreStoredUndoneSavedAndReopened()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				// Control names are sync_attribute_ plus the attribute's path, with _ between
				// element and attribute; for example, WebHelpOptions_TabletBreakpoint stands for
				// the TabletBreakpoint attribute of WebHelpOptions.
				WebHelpSetupDialogPage page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				CheckBox responsive = Find<CheckBox>(page, "sync_attribute_EnableResponsiveOutput");
				NumericUpDown tablet = Find<NumericUpDown>(page, "sync_attribute_WebHelpOptions_TabletBreakpoint");
				ComboBox position = Find<ComboBox>(page, "sync_attribute_WebHelpOptions_NavigationPanePosition");
				XmlElement root = s.Editor.Document.DocumentElement;

				Edit(tablet, () => tablet.Value = 1024);
				// In the HTML5 list Left,Right, index 1 is Right.
				Edit(position, () => position.SelectedIndex = 1);
				Assert.Equal("1024", Options(root).GetAttribute("TabletBreakpoint"));
				Assert.Equal("Right", Options(root).GetAttribute("NavigationPanePosition"));
				// The preview picture shows the pane on the right.
				Bitmap preview = (Bitmap)Find<PictureBox>(page, "mPositionPreview").Image;
				// Three points on one row of the preview: the left edge and the middle match while
				// the right side differs, which is how the picture shows the pane on the right.
				Assert.NotEqual(preview.GetPixel(10, 66), preview.GetPixel(200, 66));
				Assert.Equal(preview.GetPixel(10, 66), preview.GetPixel(100, 66));

				// Without responsive output the breakpoints cannot be edited.
				Edit(responsive, () => responsive.Checked = false);
				// Unchecking stores the text false rather than removing the attribute.
				Assert.Equal("false", root.GetAttribute("EnableResponsiveOutput"));
				Assert.False(tablet.Enabled);
				// Undo restores both the attribute and the controls, including the tablet box's
				// Enabled state; redo takes them back.
				Tool<EditUndoCommand>(s);
				Assert.Equal("true", root.GetAttribute("EnableResponsiveOutput"));
				Assert.True(responsive.Checked && tablet.Enabled);
				Tool<EditRedoCommand>(s);
				Assert.False(responsive.Checked || tablet.Enabled);

				// After Save, Reopen loads the file from disk, so the page and its controls are
				// looked up again rather than reused.
				Tool<FileSaveCommand>(s);
				Assert.Equal("false", s.Saved().GetAttribute("EnableResponsiveOutput"));
				Assert.Equal("Right", Options(s.Saved()).GetAttribute("NavigationPanePosition"));
				s.Editor.Reopen(new Url(s.SkinPath));
				page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				tablet = Find<NumericUpDown>(page, "sync_attribute_WebHelpOptions_TabletBreakpoint");
				Assert.False(Find<CheckBox>(page, "sync_attribute_EnableResponsiveOutput").Checked || tablet.Enabled);
				Assert.Equal(1024, tablet.Value);
				Assert.Equal("Right", Find<ComboBox>(page, "sync_attribute_WebHelpOptions_NavigationPanePosition").Text);
			}
		}

		/// <summary>Which groups the page shows, the pane positions it offers, the Skin ID it starts with and how many quick-help buttons it shows.</summary>
		[Theory]
		[InlineData("HTML5.skin", "mPaneSizePanel mHideNavigationOnStartupPanel mBrowserSettings mTopicSettings mResponsiveOutputSettings mSkinSettings mMicroContentSettings", "Left,Right", "Sample", 3)]
		[InlineData("WebHelp.skin", "mPaneSizePanel mExcludeAccordionPanel mHideNavigationOnStartupPanel mVisibleAccordionItemsPanel mBrowserSettings mTopicSettings", "Left,Right,Top,Bottom", "WebHelp", 2)]
		[InlineData("TopNavigation.skin", "mMainMenuPanel mOffCanvasMenuStylePanel mEnableStickyHeaderPanel mMenuLevelsToShowPanel logoSettingPanel mTocSettings mSkinSettings mMicroContentSettings mProxySettings", "None,Left,Right", "TopNavigation", 2)]
		public void GroupsFollowTheSkinAndComponentType(string skin, string shown, string positions, string skinId, int quickHelp)
		{
			// Every group the page can show, in one fixed order. Where keeps that order, so the
			// joined names compare exactly with each case's list.
			string[] groups = { "mMainMenuPanel", "mPaneSizePanel", "mOffCanvasMenuStylePanel", "mEnableStickyHeaderPanel", "mMenuLevelsToShowPanel",
				"mExcludeAccordionPanel", "mHideNavigationOnStartupPanel", "mVisibleAccordionItemsPanel", "logoSettingPanel", "mBrowserSettings",
				"mTopicSettings", "mResponsiveOutputSettings", "mTocSettings", "mSkinSettings", "mMicroContentSettings", "mProxySettings" };
			using (SampleSkin s = new SampleSkin(skin))
			{
				WebHelpSetupDialogPage page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				// Control.Visible is false for a hidden group and also for one inside a hidden
				// parent.
				Assert.Equal(shown, string.Join(" ", groups.Where(g => Find<Control>(page, g).Visible)));
				Assert.Equal(positions, Items(Find<ComboBox>(page, "sync_attribute_WebHelpOptions_NavigationPanePosition")));
				Assert.Equal(skinId, Find<TextBox>(page, "sync_attribute_SkinID").Text);
				// A recursive lambda must declare its variable before assigning it. It lists every
				// descendant, each child after its own children, so quick-help buttons nested in
				// panels are counted too.
				Func<Control, IEnumerable<Control>> all = null;
				all = c => c.Controls.Cast<Control>().SelectMany(child => all(child).Concat(new[] { child }));
				Assert.Equal(quickHelp, all(page).OfType<QuickHelpButton>().Count(b => b.Visible));
			}
		}

		[Fact]
		public void MainMenuPositionRebuildsTheFixedHeaderListAndShowsDepthForTop()
		{
			using (SampleSkin s = new SampleSkin("TopNavigation.skin"))
			{
				WebHelpSetupDialogPage page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				// The TopNavigation sample starts with Top as main menu position, which is why the
				// depth panel appears among the theory's shown groups.
				ComboBox menu = Find<ComboBox>(page, "sync_attribute_WebHelpOptions_MainMenuPosition");
				ComboBox sticky = Find<ComboBox>(page, "sync_attribute_WebHelpOptions_EnableSticky");
				Control depth = Find<Control>(page, "mMenuLevelsToShowPanel");
				Assert.Equal("None,Web,TabletANDMobile,Mobile,All", Items(sticky));
				Assert.Equal("None", sticky.Text);

				// All (index 4) is chosen first so the rebuild has a value to keep. Switching the
				// main menu to Left (index 2) cuts the sticky list to Web,All, and the choice All
				// survives.
				Edit(sticky, () => sticky.SelectedIndex = 4);
				Edit(menu, () => menu.SelectedIndex = 2);
				Assert.Equal("Web,All", Items(sticky));
				Assert.Equal("All", sticky.Text);
				Assert.False(depth.Visible);
				XmlElement options = Options(s.Editor.Document.DocumentElement);
				Assert.Equal("Left", options.GetAttribute("MainMenuPosition"));
				Assert.Equal("All", options.GetAttribute("EnableSticky"));

				// Back to Top: the five choices again, keeping All.
				Edit(menu, () => menu.SelectedIndex = 1);
				Assert.Equal("None,Web,TabletANDMobile,Mobile,All", Items(sticky));
				Assert.Equal("All", sticky.Text);
				Assert.True(depth.Visible);
			}
		}

		/// <summary>A click on the Toolbar page's title: the list takes the focus, then the page is chosen.</summary>
		private static void Leave(SampleSkin s)
		{
			((Control)s.Editor.PaneView).Controls.OfType<ListBox>().First().Focus();
			// Choosing another page makes the editor leave Setup; the next test uses this to bring
			// up the Skin ID check.
			s.ShowPage<Dialog>("Toolbar");
		}

		[Fact]
		public void SkinIdThatIsNoRelativeUriKeepsThePageWithAWarning()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				WebHelpSetupDialogPage page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				TextBox id = Find<TextBox>(page, "sync_attribute_SkinID");
				PropertiesPaneView view = (PropertiesPaneView)s.Editor.PaneView;
				bool warned = false;
				// The handler must be registered before leaving the page shows the modal warning;
				// it records the warning and closes it. The text "my skin" contains a space, and
				// afterwards the document still holds Sample, so the bad text is never stored.
				WhenShown<Form>(f => f.Modal, f => { warned = true; f.Close(); });
				Edit(id, () => id.Text = "my skin");
				Leave(s);
				Check();
				Assert.True(warned);
				Assert.Same(page, view.SelectedPage);
				Assert.True(id.Focused);
				Assert.Equal("Sample", s.Editor.Document.DocumentElement.GetAttribute("SkinID"));

				// A valid ID is stored when the page is left, and this time the page does change.
				Edit(id, () => id.Text = "MySkin");
				Leave(s);
				Assert.NotSame(page, view.SelectedPage);
				Assert.Equal("MySkin", s.Editor.Document.DocumentElement.GetAttribute("SkinID"));
			}
		}

		/// <summary>Only Up, Down and Space reach the browser options; Space ticks one, which is stored.</summary>
		[Fact]
		public void BrowserOptionsTakeOnlyUpDownAndSpace()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				WebHelpSetupDialogPage page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				CheckedListBox list = Find<CheckedListBox>(page, "sync_attribute_BrowserSetup");
				CheckBox useDefaults = Find<CheckBox>(page, "sync_attribute_UseDefaultBrowserSetup");
				string passed = "";
				// Records only key-downs that reach the list's handlers unsuppressed; a suppressed
				// key adds nothing.
				list.KeyDown += (sender, e) => passed += e.SuppressKeyPress ? "" : e.KeyCode + " ";
				Edit(list, () => list.SelectedIndex = 0);
				// Each key is sent as a WM_KEYDOWN message. Right, Delete, 7 and F7 must be held
				// back, while Down, Up and Space pass.
				foreach (Keys key in new[] { Keys.Right, Keys.Delete, Keys.D7, Keys.F7, Keys.Down, Keys.Up, Keys.Space })
					Send(list, 0x100, (int)key);
				// The character the space bar's key-down gives ticks the item.
				Send(list, 0x102, (int)Keys.Space);
				Assert.Equal("Down Up Space ", passed);
				// The space ticked item 0, so BrowserSetup holds only Toolbar.
				Assert.Equal("Toolbar", s.Editor.Document.DocumentElement.GetAttribute("BrowserSetup"));

				// Using the default setup disables the list and stores the text true.
				Edit(useDefaults, () => useDefaults.Checked = true);
				Assert.False(list.Enabled);
				Assert.Equal("true", s.Editor.Document.DocumentElement.GetAttribute("UseDefaultBrowserSetup"));
			}
		}

		/// <summary>"..." picks a topic in the file dialog; it is stored relative to the project's data folder.</summary>
		[Fact]
		public void LogoPickerStoresTheTopicRelativeToTheProject()
		{
			using (SampleSkin s = new SampleSkin("TopNavigation.skin"))
			{
				WebHelpSetupDialogPage page = s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup");
				// The button next to the logo box opens the Select Topic dialog.
				Button pick = Find<Button>(page, "button1");
				ComboBox logo = Find<ComboBox>(page, "sync_attribute_LogoUrl");
				string topic = Path.Combine(s.ProjectFolder, "Content", "Welcome.htm");
				// This first open is cancelled: the logo stays empty and no undo step is recorded.
				WhenShown<Form>(f => f.Text == "Select Topic", f => f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
				pick.PerformClick();
				Check();
				Assert.Equal("", logo.Text);
				Assert.False(s.Editor.OperationManager.CanUndo);

				WhenShown<Form>(f => f.Text == "Select Topic", f =>
				{
					// The file-name box is the combo that starts empty. The chosen path,
					// ProjectFolder/Content/Welcome.htm, is then stored relative to
					// ProjectFolder/Project, which gives ../Content/Welcome.htm.
					f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = topic;
					f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				});
				pick.PerformClick();
				Check();
				Assert.Equal("../Content/Welcome.htm", logo.Text);
				Assert.Equal("../Content/Welcome.htm", s.Editor.Document.DocumentElement.GetAttribute("LogoUrl"));
				// The attribute was absent before the pick, so undo removes it rather than leaving
				// an empty value.
				Tool<EditUndoCommand>(s);
				Assert.Equal("", logo.Text);
				Assert.False(s.Editor.Document.DocumentElement.HasAttribute("LogoUrl"));
			}
		}

		[Fact]
		public void MobileOptionsStoreTheirAttributesOverTheSkinDefaults()
		{
			using (SampleSkin s = new SampleSkin("Mobile.skin"))
			{
				WebHelpMobileSetupDialogPage page = s.ShowPage<WebHelpMobileSetupDialogPage>("WebHelpMobileSetup");
				CheckBox toc = Find<CheckBox>(page, "sync_attribute_EnableSubItemsToc");
				// These are the initial states read from the Mobile sample, before any edit.
				Assert.True(toc.Checked && Find<CheckBox>(page, "sync_attribute_EnableSubItemsBrowseSequence").Checked);
				Assert.False(Find<CheckBox>(page, "sync_attribute_EnableSubItemsIndex").Checked);

				Edit(toc, () => toc.Checked = false);
				Assert.Equal("false", s.Editor.Document.DocumentElement.GetAttribute("EnableSubItemsToc"));
				Tool<EditUndoCommand>(s);
				Assert.True(toc.Checked);
				Tool<EditRedoCommand>(s);
				// Redo brings back false before the save, so the file and the reopened page both
				// show the box unchecked.
				Tool<FileSaveCommand>(s);
				Assert.Equal("false", s.Saved().GetAttribute("EnableSubItemsToc"));
				s.Editor.Reopen(new Url(s.SkinPath));
				Assert.False(Find<CheckBox>(s.ShowPage<WebHelpMobileSetupDialogPage>("WebHelpMobileSetup"), "sync_attribute_EnableSubItemsToc").Checked);
			}
		}

		private static DataGridViewCell ValueCell(DataGridView grid, string name)
		{
			// Rows are keyed by their StyleName text, such as Toolbar Item.Home; First throws if
			// no row has that name.
			return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["StyleName"].Value == name).Cells["Value"];
		}

		private static void EditCell(DataGridViewCell cell, string text)
		{
			// Focus, current cell, BeginEdit, text and EndEdit follow the path of a user typing
			// into the cell; DoEvents then lets queued handlers run.
			DataGridView grid = cell.DataGridView;
			grid.Focus();
			grid.CurrentCell = cell;
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
			WinApp.DoEvents();
		}

		private static DataGridView Grid(SampleSkin s)
		{
			return Find<DataGridView>(s.ShowPage<LocalizationDialogPage>("Localization"), "stringsGrid");
		}

		private static string Strings(SampleSkin s, string language)
		{
			// LocalizationStylesheetMap holds one document per language. InnerText joins all of
			// its string values, so one edited string reads as that value and no strings read as
			// "".
			return s.Editor.SkinFile.LocalizationStylesheetMap[language].SourceDocument.XmlDocument.InnerText;
		}

		[Fact]
		public void UITextIsEditedPerLanguageUndoneSavedAndReopened()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				DataGridView grid = Grid(s);
				ComboBox language = Find<ComboBox>(grid.FindForm(), "languageComboBox1");
				Assert.Equal("en-us", ((DialogItem)language.SelectedItem).Value);
				// While no en-us string is set, the grid shows the default text Home.
				Assert.Equal("Home", ValueCell(grid, "Toolbar Item.Home").Value);

				EditCell(ValueCell(grid, "Toolbar Item.Home"), "Start");
				Assert.Equal("Start", Strings(s, "en-us"));
				// One cell edit is exactly one undo step, and it marks the editor modified.
				Assert.Single(s.Editor.OperationManager.UndoableOperations);
				Assert.NotEqual(0, s.Editor.Modified);
				Tool<EditUndoCommand>(s);
				Assert.Equal("", Strings(s, "en-us"));
				Assert.Equal("Home", ValueCell(grid, "Toolbar Item.Home").Value);
				Tool<EditRedoCommand>(s);
				Assert.Equal("Start", ValueCell(grid, "Toolbar Item.Home").Value);

				// Switching to fr-fr shows the default again; the en-us edit is kept apart from
				// the new language's edit.
				Edit(language, () => language.SelectedItem = language.Items.Cast<DialogItem>().First(i => (string)i.Value == "fr-fr"));
				Assert.Equal("Home", ValueCell(grid, "Toolbar Item.Home").Value);
				EditCell(ValueCell(grid, "Toolbar Item.Home"), "Accueil");
				Assert.Equal("Start", Strings(s, "en-us"));
				Assert.Equal("Accueil", Strings(s, "fr-fr"));

				Tool<FileSaveCommand>(s);
				// Each language is saved as a Stylesheet element with a lang attribute under
				// Strings.
				XmlElement strings = s.Saved()["Strings"];
				Assert.Equal("Start", strings.SelectSingleNode("Stylesheet[@lang='en-us']").InnerText);
				Assert.Equal("Accueil", strings.SelectSingleNode("Stylesheet[@lang='fr-fr']").InnerText);
				// Reopened, the page shows the project's language, en-us when the project names none.
				s.Editor.Project.SetProjectProperty("xml:lang", "fr-fr");
				s.Editor.Reopen(new Url(s.SkinPath));
				Assert.Equal("Accueil", ValueCell(Grid(s), "Toolbar Item.Home").Value);
				// Setting xml:lang to null clears the project's language, so Reopen goes back to
				// en-us and shows Start.
				s.Editor.Project.SetProjectProperty("xml:lang", null);
				s.Editor.Reopen(new Url(s.SkinPath));
				Assert.Equal("Start", ValueCell(Grid(s), "Toolbar Item.Home").Value);
			}
		}

		[Fact]
		public void InsertVariableReplacesTheValuesOfTheSelectedRows()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				LocalizationDialogPage page = s.ShowPage<LocalizationDialogPage>("Localization");
				DataGridView grid = Find<DataGridView>(page, "stringsGrid");
				// The default selection is cleared so that only two cells count: a Value cell in
				// the Home row and a StyleName cell in the Print row. Both rows get the variable,
				// so it is the selected row that matters, not the column.
				grid.ClearSelection();
				ValueCell(grid, "Toolbar Item.Home").Selected = true;
				grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["StyleName"].Value == "Toolbar Item.Print").Cells["StyleName"].Selected = true;
				// The variable dialog is found by its type name; choosing ProductName and
				// accepting inserts $(ProductName).
				WhenShown<Form>(f => f.GetType().Name == "SelectVariableDialog", f =>
				{
					f.Controls.OfType<ListView>().First().Items.Cast<ListViewItem>().First(i => i.Text == "ProductName").Selected = true;
					((Button)f.AcceptButton).PerformClick();
				});
				Find<Button>(page, "mInsertVariableButton").PerformClick();
				Check();
				Assert.Equal("$(ProductName)", ValueCell(grid, "Toolbar Item.Home").Value);
				Assert.Equal("$(ProductName)", ValueCell(grid, "Toolbar Item.Print").Value);
				Assert.Equal("Back", ValueCell(grid, "Toolbar Item.Back").Value);
				// Each changed row is its own undo step, so two rows give two operations, and the
				// unselected Back row keeps its text.
				Assert.Equal(2, s.Editor.OperationManager.UndoableOperations.Count());
			}
		}
	}
}
