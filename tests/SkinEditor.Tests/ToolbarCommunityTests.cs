/*
 * Drives the toolbar and community pages as a user would, by selecting grid rows and clicking
 * buttons found by control name. Each test then checks both the grids and the live skin XML. In
 * these grids, mButtons holds the chosen layout and mAll the items still on offer. Each edit
 * should become one undoable operation: the tests undo and redo through the editor's commands,
 * then save and reopen to confirm the stored state. Dialogs are driven by registering a WhenShown
 * handler before the action that opens them, and Check is called after that action.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.CoreKit;
using Xunit;
using static TELTATRO.Tests.UI;

namespace TELTATRO.Tests
{
	public class ToolbarCommunityTests
	{
		/// <summary>
		/// The default frame and topic toolbar layouts, joined with | in the same form that Rows
		/// returns.
		/// </summary>
		private const string FrameDefaults = "Home|Back|Forward|Stop|Refresh|Separator|Print";
		private const string TopicDefaults = "PreviousTopic|NextTopic|Separator|ExpandAll|CollapseAll|Separator|Print";

		private static string Rows(Control page, string grid)
		{
			// Takes the first cell of each row in display order, so the string reflects the
			// visible order. An empty grid gives an empty string.
			return string.Join("|", Find<DataGridView>(page, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
		}

		/// <summary>Selects the named rows of a grid, as a click (with Ctrl) on each does.</summary>
		private static void Pick(Control page, string grid, params string[] names)
		{
			DataGridView g = Find<DataGridView>(page, grid);
			// Clearing first leaves unnamed rows deselected. Calling with no names leaves nothing
			// selected.
			g.ClearSelection();
			foreach (DataGridViewRow r in g.Rows)
				r.Selected = names.Contains(r.Cells[0].Value);
		}

		private static void Click(Control page, string button)
		{
			Button b = Find<Button>(page, button);
			// Asserts that the button is enabled first, so a click on a disabled button fails the
			// test with that button's name.
			Assert.True(b.Enabled, button);
			b.PerformClick();
		}

		private static XmlElement Element(SampleSkin sample, string name)
		{
			// Returns the live element, so reads made later through the same reference see edits
			// made after it was fetched.
			return sample.Editor.Document.DocumentElement[name];
		}

		private static void Accept(Form form)
		{
			((Button)form.AcceptButton).PerformClick();
		}

		[Fact]
		public void AddedButtonIsStoredAsOneUndoableOperationAndSaved()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				// The topic toolbar page, shown first, keeps its own buttons through the frame toolbar's edits.
				ToolbarDialogPage topic = sample.ShowPage<ToolbarDialogPage>("TopicToolbar");
				ToolbarDialogPage page = sample.ShowPage<ToolbarDialogPage>("Toolbar");
				// The available list here is in alphabetical order and holds none of the buttons
				// already in the layout.
				Assert.Equal(FrameDefaults, Rows(page, "mButtons"));
				Assert.Equal("AddTopicToFavorites|CollapseAll|ExpandAll|Filler|QuickSearch|RemoveHighlight|ToggleNavigationPane", Rows(page, "mAll"));

				Pick(page, "mAll", "QuickSearch");
				Pick(page, "mButtons", "Print");
				// Add inserts the picked item before the selected layout row, so QuickSearch lands
				// ahead of Print.
				Click(page, "mAdd");
				string custom = "Home|Back|Forward|Stop|Refresh|Separator|QuickSearch|Print";
				Assert.Equal(custom, Rows(page, "mButtons"));
				Assert.DoesNotContain("QuickSearch", Rows(page, "mAll"));
				// The layout is stored on the Toolbar element and marked custom because it now
				// differs from the defaults.
				Assert.Equal(custom, Element(sample, "Toolbar").GetAttribute("Buttons"));
				Assert.Equal("true", Element(sample, "Toolbar").GetAttribute("EnableCustomLayout"));
				// A single click produces exactly one undoable operation, named Add Buttons.
				Assert.Equal("Add Buttons", sample.Editor.OperationManager.UndoableOperations.Single().Name);

				Tool<EditUndoCommand>(sample);
				// Undo removes the attributes the edit added rather than writing the defaults
				// back.
				Assert.False(Element(sample, "Toolbar").HasAttributes);
				Assert.Equal(FrameDefaults, Rows(page, "mButtons"));
				Assert.Contains("QuickSearch", Rows(page, "mAll"));
				// The topic page shows the sample's own topic layout, which differs from
				// TopicDefaults, and neither the frame edit nor its undo changes it.
				Assert.Equal("PreviousTopic|NextTopic|Separator|Print", Rows(topic, "mButtons"));

				Tool<EditRedoCommand>(sample);
				Assert.Equal(custom, Rows(page, "mButtons"));
				Assert.DoesNotContain("QuickSearch", Rows(page, "mAll"));
				Tool<FileSaveCommand>(sample);
				Assert.Equal(custom, sample.Saved()["Toolbar"].GetAttribute("Buttons"));

				// Reopening reads the file again, so the page is fetched anew. QuickSearch stays
				// out of the available list because the loaded layout already holds it.
				sample.Editor.Reopen(new Url(sample.SkinPath));
				page = sample.ShowPage<ToolbarDialogPage>("Toolbar");
				Assert.Equal(custom, Rows(page, "mButtons"));
				Assert.DoesNotContain("QuickSearch", Rows(page, "mAll"));
			}
		}

		[Fact]
		public void ButtonEditsKeepTheLayoutRules()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				ToolbarDialogPage page = sample.ShowPage<ToolbarDialogPage>("Toolbar");
				XmlElement toolbar = Element(sample, "Toolbar");

				// A layout is custom only while it differs from the defaults.
				Pick(page, "mButtons", "Back");
				Click(page, "mDown");
				// Moving Back down one place swaps it with Forward, which makes the layout custom.
				Assert.Equal("Home|Forward|Back|Stop|Refresh|Separator|Print", toolbar.GetAttribute("Buttons"));
				Assert.Equal("true", toolbar.GetAttribute("EnableCustomLayout"));
				Click(page, "mUp");
				// Moving Back up restores the default order. Buttons stays written, and
				// EnableCustomLayout turns false.
				Assert.Equal(FrameDefaults, toolbar.GetAttribute("Buttons"));
				Assert.Equal("false", toolbar.GetAttribute("EnableCustomLayout"));

				// Separators repeat; Remove takes every selected row.
				Pick(page, "mButtons", "Home");
				Click(page, "mAddSeparator");
				Click(page, "mAddSeparator");
				// Each separator goes before the selected Home row, and separators may repeat.
				Assert.Equal("Separator|Separator|Home|Back|Forward|Stop|Refresh|Separator|Print", Rows(page, "mButtons"));
				Pick(page, "mButtons", "Home", "Stop");
				Click(page, "mRemove");
				Assert.Equal("Separator|Separator|Back|Forward|Refresh|Separator|Print", toolbar.GetAttribute("Buttons"));
				// A removed button returns to the available list.
				Assert.Contains("Stop", Rows(page, "mAll"));

				Click(page, "mResetDefaults");
				Assert.Equal(FrameDefaults, Rows(page, "mButtons"));
				Assert.Equal(FrameDefaults, toolbar.GetAttribute("Buttons"));
				// Reset writes the defaults explicitly, with EnableCustomLayout set to false.
				Assert.Equal("false", toolbar.GetAttribute("EnableCustomLayout"));
				// One operation per action: down, up, two separators, remove and reset.
				Assert.Equal(6, sample.Editor.OperationManager.UndoableOperations.Count());
			}
		}

		/// <summary>Each mode shows its defaults without a custom layout, and stores buttons and script under its toolbar.</summary>
		[Theory]
		[InlineData("Standard.skin", "Toolbar", "Toolbar", FrameDefaults)]
		[InlineData("Standard.skin", "TopicToolbar", "TopicToolbar", TopicDefaults)]
		[InlineData("TopicToolbar.skin", "TopicToolbar", "TopicToolbar", TopicDefaults)]
		[InlineData("HTML5.skin", "ELearning", "TopicToolbar", "PreviousTopic|NextTopic|Separator|SubmitAnswer")]
		public void EachModeEditsItsToolbar(string skin, string key, string element, string defaults)
		{
			using (SampleSkin sample = new SampleSkin(skin))
			{
				if (key == "ELearning")
				{
					// No skin kind has this mode: it is hosted like the others, on a skin without a topic toolbar page.
					ToolbarDialogPage added = new ToolbarDialogPage(ToolbarDialogPage.ToolbarDialogPageMode.ELearningToolbar);
					// The page is registered under the key ELearning and added to the pane's first
					// list box, so ShowPage reaches it like a page the skin kind loads.
					sample.Editor.PropertiesDialog.AddPage(added, key);
					((Control)sample.Editor.PaneView).Controls.OfType<ListBox>().First().Items.Add(added);
				}
				ToolbarDialogPage page = sample.ShowPage<ToolbarDialogPage>(key);
				Assert.Equal(defaults, Rows(page, "mButtons"));
				// The other toolbar element's XML is kept so the test can prove the mode writes
				// only under its own element; for ELearning that other element is Toolbar.
				XmlElement other = Element(sample, element == "Toolbar" ? "TopicToolbar" : "Toolbar");
				string untouched = other.OuterXml;

				// With nothing selected, the separator goes to the front of the layout.
				Pick(page, "mButtons");
				Click(page, "mAddSeparator");
				Assert.Equal("Separator|" + defaults, Element(sample, element).GetAttribute("Buttons"));
				// The handler is registered before the click that opens the dialog; it types the
				// script and accepts.
				WhenShown<ToolbarScriptDialog>(d =>
				{
					d.Script.Text = "init();";
					Accept(d);
				});
				Click(page, "mEditScript");
				Check();
				// The script is stored as a Script child of the mode's element, and the page's
				// synced text box shows it.
				Assert.Equal("init();", Element(sample, element)["Script"].InnerText);
				Assert.Equal("init();", Find<TextBox>(page, "sync_innerText_Toolbar_Script").Text);
				Assert.Equal(untouched, other.OuterXml);

				// Two undos reverse the script edit and then the separator.
				Tool<EditUndoCommand>(sample);
				Tool<EditUndoCommand>(sample);
				Assert.Equal("", Find<TextBox>(page, "sync_innerText_Toolbar_Script").Text);
				Assert.Equal(defaults, Rows(page, "mButtons"));
				// After the undos, Buttons is removed rather than reset to the defaults.
				Assert.False(Element(sample, element).HasAttribute("Buttons"));

				// Reset shows and stores the mode's own defaults, as loading reads them.
				Click(page, "mResetDefaults");
				Assert.Equal(defaults, Rows(page, "mButtons"));
				// Unlike undo, reset stores the defaults explicitly, with EnableCustomLayout
				// false.
				Assert.Equal(defaults, Element(sample, element).GetAttribute("Buttons"));
				Assert.Equal("false", Element(sample, element).GetAttribute("EnableCustomLayout"));
			}
		}

		[Fact]
		public void CustomItemsJoinAndLeaveTheAvailableLists()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				ToolbarDialogPage topic = sample.ShowPage<ToolbarDialogPage>("TopicToolbar");
				ToolbarDialogPage page = sample.ShowPage<ToolbarDialogPage>("Toolbar");
				WhenShown<NewClassDialog>(d =>
				{
					// The class name goes into the dialog's first text box.
					d.Controls.OfType<TextBox>().First().Text = "Chat";
					Accept(d);
				});
				Click(page, "mAddClass");
				Check();
				// The new class is a ToolbarItem StyleClass in the skin's own stylesheet, and both
				// toolbar pages offer it.
				Assert.NotNull(sample.Editor.Document.SelectSingleNode("/*/Stylesheet/Style[@Name='ToolbarItem']/StyleClass[@Name='Chat']"));
				Assert.Contains("Chat", Rows(page, "mAll"));
				Assert.Contains("Chat", Rows(topic, "mAll"));

				// Only a class of the skin's own can be removed.
				Pick(page, "mAll", "QuickSearch");
				// QuickSearch is not one of the skin's own classes, so Remove Class stays
				// disabled.
				Assert.False(Find<Button>(page, "mRemoveClass").Enabled);
				Pick(page, "mAll", "Chat");
				Click(page, "mRemoveClass");
				Assert.DoesNotContain("Chat", Rows(page, "mAll"));
				Assert.DoesNotContain("Chat", Rows(topic, "mAll"));

				// Undoing the removal brings Chat back to both pages' available lists at once.
				Tool<EditUndoCommand>(sample);
				Assert.Contains("Chat", Rows(page, "mAll"));
				Assert.Contains("Chat", Rows(topic, "mAll"));
				Tool<EditRedoCommand>(sample);
				Assert.DoesNotContain("Chat", Rows(page, "mAll"));
			}
		}

		[Fact]
		public void ConfigureToolbarHandsBackTheSpaceSeparatedList()
		{
			using (SampleSkin sample = new SampleSkin("HTML5.skin"))
			using (EditToolbarDialog dialog = new EditToolbarDialog())
			{
				dialog.SkinUrl = new Url(sample.SkinPath);
				// The dialog's value is space-separated, unlike the |-joined strings that Rows
				// returns.
				dialog.CurrentValue = "Home Print";
				string available = null;
				WhenShown<EditToolbarDialog>(d =>
				{
					// The available list is captured before any edit.
					available = Rows(d, "mAll");
					// Worked trace from Home Print: Add puts Feedback before Print, and the two
					// separators land in front of Feedback. Home is then moved down and removed,
					// and Print moves above Feedback, which gives the value asserted below.
					Pick(d, "mAll", "Feedback");
					Pick(d, "mButtons", "Print");
					Click(d, "mAdd");
					Click(d, "mAddSeparator");
					Click(d, "mAddSeparator");
					Pick(d, "mButtons", "Home");
					Click(d, "mDown");
					Click(d, "mRemove");
					Pick(d, "mButtons", "Print");
					Click(d, "mUp");
					Accept(d);
				});
				// Run returns the result chosen inside the handler, here OK.
				Assert.Equal(DialogResult.OK, dialog.Run(sample.Window));
				Check();
				// The skin's and the master's classes, less the chosen ones and the four never offered.
				Assert.Equal("AddTopicToFavorites|Back|CollapseAll|ExpandAll|Feedback|Filler|Forward|NextTopic|PreviousTopic|QuickSearch|Refresh|RemoveHighlight|Stop|SubmitAnswer|ToggleNavigationPane", available);
				Assert.Equal("Separator Separator Print Feedback", dialog.CurrentValue);
			}
		}

		[Fact]
		public void ConfigureToolbarReadsInheritAsNoneAndCancelKeepsTheValue()
		{
			using (SampleSkin sample = new SampleSkin("HTML5.skin"))
			using (EditToolbarDialog dialog = new EditToolbarDialog())
			{
				dialog.SkinUrl = new Url(sample.SkinPath);
				dialog.CurrentValue = "inherit";
				string selected = null;
				WhenShown<EditToolbarDialog>(d =>
				{
					selected = Rows(d, "mButtons");
					Pick(d, "mAll", "Home");
					Click(d, "mAdd");
					Find<Button>(d, "mCancel").PerformClick();
				});
				Assert.Equal(DialogResult.Cancel, dialog.Run(sample.Window));
				Check();
				// The value inherit is read as an empty layout.
				Assert.Equal("", selected);
				// Cancel leaves CurrentValue as it was, even though Home was added inside the
				// dialog.
				Assert.Equal("inherit", dialog.CurrentValue);
			}
		}

		[Fact]
		public void CommunityOptionsStoreTheirAttributes()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				FeedbackUserProfileDialogPage page = sample.ShowPage<FeedbackUserProfileDialogPage>("FeedbackUserProfile");
				CheckBox comments = Find<CheckBox>(page, "sync_attribute_CommentsInTopic");
				CheckBox search = Find<CheckBox>(page, "sync_attribute_DisplayCommunitySearchResults");
				NumericUpDown count = Find<NumericUpDown>(page, "sync_attribute_CommunitySearchResultsCount");
				CheckBox notify = Find<CheckBox>(page, "sync_attribute_DisplayNotificationOptions");
				XmlElement root = sample.Editor.Document.DocumentElement;

				// Each control is focused before its value changes, as it would be when a user
				// edits it.
				comments.Focus();
				comments.Checked = true;
				count.Focus();
				count.Value = 7;
				notify.Focus();
				notify.Checked = false;
				search.Focus();
				search.Checked = false;
				// Turning off community search results disables the count box.
				Assert.False(count.Enabled);
				Assert.Equal("true|7|false|false", string.Join("|", new[] { "CommentsInTopic", "CommunitySearchResultsCount", "DisplayNotificationOptions", "DisplayCommunitySearchResults" }.Select(root.GetAttribute)));

				Tool<EditUndoCommand>(sample);
				// Undo takes back only the last change: its attribute is removed, the box is
				// checked again and the count is re-enabled.
				Assert.False(root.HasAttribute("DisplayCommunitySearchResults"));
				Assert.True(search.Checked);
				Assert.True(count.Enabled);
				Tool<EditRedoCommand>(sample);
				Tool<FileSaveCommand>(sample);
				// Redo restores the last change, and the save writes the count as 7.
				Assert.Equal("7", sample.Saved().GetAttribute("CommunitySearchResultsCount"));

				sample.Editor.Reopen(new Url(sample.SkinPath));
				page = sample.ShowPage<FeedbackUserProfileDialogPage>("FeedbackUserProfile");
				Assert.True(Find<CheckBox>(page, "sync_attribute_CommentsInTopic").Checked);
				// After reopening, each control reads its stored value back.
				Assert.False(Find<CheckBox>(page, "sync_attribute_DisplayCommunitySearchResults").Checked);
				Assert.Equal(7, Find<NumericUpDown>(page, "sync_attribute_CommunitySearchResultsCount").Value);
				Assert.False(Find<CheckBox>(page, "sync_attribute_DisplayNotificationOptions").Checked);
			}
		}

		[Fact]
		public void ProfileFieldsAlwaysKeepUsernameAndEmailAddress()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				FeedbackUserProfileDialogPage page = sample.ShowPage<FeedbackUserProfileDialogPage>("FeedbackUserProfile");
				XmlElement root = sample.Editor.Document.DocumentElement;
				// The two required fields are the only ones to start with.
				Assert.Equal("Username|EmailAddress", Rows(page, "mButtons"));

				Pick(page, "mButtons", "EmailAddress");
				Pick(page, "mAll", "Website", "FirstName");
				Click(page, "mAdd");
				// The new fields follow the selected EmailAddress in the order the available list
				// shows them, so FirstName comes before Website.
				Assert.Equal("Username|EmailAddress|FirstName|Website", root.GetAttribute("FeedbackUserProfileItems"));
				Assert.Equal("Country|LastName|PostalCode", Rows(page, "mAll"));
				Pick(page, "mButtons", "Website");
				Click(page, "mUp");
				Click(page, "mUp");
				Click(page, "mDown");
				// Trace: two moves up give Username|Website|EmailAddress|FirstName, and the move
				// down puts Website back after EmailAddress.
				Assert.Equal("Username|EmailAddress|Website|FirstName", root.GetAttribute("FeedbackUserProfileItems"));

				Pick(page, "mButtons", "Username");
				// Remove is disabled while only a required field is selected.
				Assert.False(Find<Button>(page, "mRemove").Enabled);
				Pick(page, "mButtons", "Username", "EmailAddress", "FirstName");
				Click(page, "mRemove");
				// With required fields in the selection, Remove takes only FirstName.
				Assert.Equal("Username|EmailAddress|Website", root.GetAttribute("FeedbackUserProfileItems"));
				Tool<EditUndoCommand>(sample);
				Assert.Equal("Username|EmailAddress|Website|FirstName", Rows(page, "mButtons"));
				Assert.Equal("Country|LastName|PostalCode", Rows(page, "mAll"));
				Click(page, "mResetDefaults");
				// Reset brings the list back to the two required fields.
				Assert.Equal("Username|EmailAddress", root.GetAttribute("FeedbackUserProfileItems"));

				// A skin that lacks them gets them back in front.
				root.SetAttribute("FeedbackUserProfileItems", "Website|EmailAddress");
				// The list is set directly on the element and saved, so the reopened skin holds a
				// list without Username.
				sample.Editor.Save();
				sample.Editor.Reopen(new Url(sample.SkinPath));
				page = sample.ShowPage<FeedbackUserProfileDialogPage>("FeedbackUserProfile");
				// Username is put back in front, and EmailAddress keeps its stored place after
				// Website.
				Assert.Equal("Username|Website|EmailAddress", Rows(page, "mButtons"));
			}
		}
	}
}
