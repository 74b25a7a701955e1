/*
 * Drives the HTML Help Setup page with its TOC, Jump and Index option dialogs and its toolbar
 * preview strip. It also covers the Styles page and its tag tree, several component Setup combos
 * and the Test Results page. Each test changes real controls, then checks the live document, undo
 * and redo, the saved file and a reopened editor. Sync locates controls named "sync_attribute_"
 * plus an element_attribute key, and All walks the whole control tree. RunModal registers the
 * dialog handler before the click that blocks on the modal dialog. Attributes renders an element's
 * attributes in sorted form, so tests compare them regardless of file order.
 */
using System;
using System.Collections.Generic;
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
	/// <summary>The HTML Help Setup page and its dialogs, the classic Styles page and the component Setup pages.</summary>
	public class HtmlHelpStylesComponentTests
	{
		private static T Sync<T>(Control parent, string key) where T : Control
		{
			// Keys join element and attribute with '_', as in "HtmlHelpOptions_Buttons", or name a
			// root attribute alone, as in "ToolbarInTopic".
			return Find<T>(parent, "sync_attribute_" + key);
		}

		private static IEnumerable<Control> All(Control parent)
		{
			// Depth-first: each control is yielded before its own descendants, and every level is
			// visited.
			foreach (Control c in parent.Controls)
				foreach (Control d in new[] { c }.Concat(All(c)))
					yield return d;
		}

		/// <summary>Clicks button, which runs a modal T, and does the user's part in it.</summary>
		private static void RunModal<T>(Button button, Action<T> act) where T : Form
		{
			// Registered first because PerformClick does not return until the modal form is
			// closed.
			WhenShown(act);
			button.PerformClick();
			WinApp.DoEvents();
			Check();
		}

		private static void RedoAndSave(SampleSkin sample)
		{
			// Used after an undo to bring the change back and write it to SkinPath.
			Tool<EditRedoCommand>(sample);
			Tool<FileSaveCommand>(sample);
		}

		private static void Close(Form form, bool ok)
		{
			((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick();
		}

		private static string Attributes(XmlNode element)
		{
			// A null element gives ""; attributes are sorted ordinally as name=value, for example
			// "Buttons=Hide|Back|Forward|Print Jump1Text=Site".
			return element == null ? "" : string.Join(" ", element.Attributes.Cast<XmlAttribute>().Select(a => a.Name + "=" + a.Value).OrderBy(a => a, StringComparer.Ordinal));
		}

		private static HtmlHelpSetupDialogPage HtmlHelpPage(SampleSkin sample)
		{
			return sample.ShowPage<HtmlHelpSetupDialogPage>("HtmlHelpSetup");
		}

		private static string HtmlHelpShown(HtmlHelpSetupDialogPage page)
		{
			// Format: checked button values joined with '|', captions on, pane width, toolbar in
			// topic; the defaults read "Hide|Back|Forward|Print False 0 False".
			return string.Join(" ", string.Join("|", Sync<CheckedListBox>(page, "HtmlHelpOptions_Buttons").CheckedItems.Cast<DialogItem>().Select(i => i.Value)),
				Sync<CheckBox>(page, "HtmlHelpOptions_EnableButtonCaptions").Checked, Sync<NumericUpDown>(page, "HtmlHelpOptions_NavigationPaneWidth").Value,
				Sync<CheckBox>(page, "ToolbarInTopic").Checked);
		}

		[Fact]
		public void HtmlHelpSetupStoresItsOptions()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				HtmlHelpSetupDialogPage page = HtmlHelpPage(sample);
				Assert.Equal("Hide|Back|Forward|Print False 0 False", HtmlHelpShown(page));
				CheckedListBox buttons = Sync<CheckedListBox>(page, "HtmlHelpOptions_Buttons");
				CheckBox captions = Sync<CheckBox>(page, "HtmlHelpOptions_EnableButtonCaptions"), inTopic = Sync<CheckBox>(page, "ToolbarInTopic");
				NumericUpDown width = Sync<NumericUpDown>(page, "HtmlHelpOptions_NavigationPaneWidth");
				// Checking item 1 (Locate) places it in list order between Hide and Back.
				Edit(buttons, () => buttons.SetItemChecked(1, true));
				Edit(captions, () => captions.Checked = true);
				Edit(width, () => width.Value = 300);
				Edit(inTopic, () => inTopic.Checked = true);

				XmlElement root = sample.Editor.Document.DocumentElement;
				Func<XmlElement, string> stored = r => Attributes(r["HtmlHelpOptions"]) + " " + r.GetAttribute("ToolbarInTopic");
				string expected = "Buttons=Hide|Locate|Back|Forward|Print EnableButtonCaptions=true NavigationPaneWidth=300 true";
				Assert.Equal(expected, stored(root));
				// Four edits make four separate undo steps.
				Assert.Equal(4, sample.Editor.OperationManager.UndoableOperations.Count());
				// One undo takes back only the last edit, removing the ToolbarInTopic attribute
				// instead of storing false.
				Tool<EditUndoCommand>(sample);
				Assert.False(root.HasAttribute("ToolbarInTopic") || inTopic.Checked);
				RedoAndSave(sample);
				Assert.Equal(expected, stored(sample.Saved()));

				sample.Editor.Reopen(new Url(sample.SkinPath));
				// Reloading shows all four values from the saved file.
				Assert.Equal("Hide|Locate|Back|Forward|Print True 300 True", HtmlHelpShown(HtmlHelpPage(sample)));
			}
		}

		/// <summary>The strip's buttons left to right: frame, width, caption.</summary>
		private static string Strip(Panel preview)
		{
			// The preview panel holds exactly one UserControl strip; each button is listed by Left
			// as image index, "/", width, then caption, such as "13/32" for image 13, 32 wide,
			// with no caption.
			Control strip = preview.Controls.OfType<UserControl>().Single();
			return string.Join(" ", strip.Controls.Cast<Button>().OrderBy(b => b.Left).Select(b => b.ImageIndex + "/" + b.Width + b.Text));
		}

		[Fact]
		public void PreviewStripShowsTheCheckedButtonsWithCaptionsAndTheMenuBar()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				HtmlHelpSetupDialogPage page = HtmlHelpPage(sample);
				Panel preview = Find<Panel>(page, "mPreview");
				CheckedListBox buttons = Sync<CheckedListBox>(page, "HtmlHelpOptions_Buttons");
				CheckBox captions = Sync<CheckBox>(page, "HtmlHelpOptions_EnableButtonCaptions"), menuBar = Sync<CheckBox>(page, "HtmlHelpOptions_ShowMenuBar");
				// The four default buttons are 32 wide with no captions.
				Assert.Equal("13/32 0/32 1/32 7/32", Strip(preview));

				// Unchecking Hide and checking item 13 adds Jump2, image 18, at the end.
				Edit(buttons, () => { buttons.SetItemChecked(0, false); buttons.SetItemChecked(13, true); });
				Edit(captions, () => captions.Checked = true);
				// Captions widen each button to 56.
				Assert.Equal("0/56Back 1/56Forward 7/56Print 18/56Jump2", Strip(preview));
				// Four buttons of 56 give a strip 224 wide.
				Assert.Equal(224, preview.Controls.OfType<UserControl>().Single().Width);

				// The menu bar is added as a 240x20 control at index 0, and the strip moves down
				// to Top 24.
				Edit(menuBar, () => menuBar.Checked = true);
				Assert.Equal(new System.Drawing.Size(240, 20), preview.Controls[0].Size);
				Assert.Equal(24, preview.Controls.OfType<UserControl>().Single().Top);
				Tool<EditUndoCommand>(sample);
				// Undo removes the menu bar control, leaving the strip alone.
				Assert.Equal(1, preview.Controls.Count);

				// In preview mode the menu bar is drawn without its image.
				page.PreviewMode = true;
				Edit(menuBar, () => menuBar.Checked = true);
				Assert.Equal(2, preview.Controls.Count);
			}
		}

		/// <summary>The preview tree: border, lines, root lines, plus/minus, hide selection, first book's image.</summary>
		private static string Tree(Form dialog)
		{
			// Format: border style, lines, root lines, plus/minus, hide selection, then the first
			// node's image index.
			TreeView tree = Find<TreeView>(dialog, "mTreeView");
			return string.Join(" ", tree.BorderStyle, tree.ShowLines, tree.ShowRootLines, tree.ShowPlusMinus, tree.HideSelection, tree.Nodes[0].ImageIndex);
		}

		/// <summary>
		/// Each name is the suffix of a "Toc_" checkbox key and of an attribute on the Toc element.
		/// </summary>
		private static readonly string[] TocOptions = { "LinesBetweenItems", "LinesFromRoot", "PlusMinusSquares", "SingleClick", "UseFolderIcons", "AlwaysShowSelection", "BinaryStorage" };

		[Fact]
		public void TocOptionsStoreTheirAttributesAndThePreviewTreeFollows()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				string before = null, after = null;
				bool singleClickOpens = false;
				RunModal<HtmlHelpTocOptionsDialog>(Find<Button>(HtmlHelpPage(sample), "mTocOptions"), dialog =>
				{
					before = Tree(dialog);
					foreach (string option in TocOptions)
						Sync<CheckBox>(dialog, "Toc_" + option).Checked = true;
					// This radio stores Border=None, as the expected attributes below show.
					Find<RadioButton>(dialog, "radioButton1").PerformClick();
					after = Tree(dialog);
					TreeView tree = Find<TreeView>(dialog, "mTreeView");
					// With single-click checked, selecting a collapsed book expands it.
					tree.Nodes[1].Collapse();
					tree.SelectedNode = tree.Nodes[1];
					singleClickOpens = tree.Nodes[1].IsExpanded;
					Close(dialog, true);
				});
				// No Border stored: no radio is checked and the preview has a simple border.
				Assert.Equal("FixedSingle False False False True 1", before);
				// After the changes: no border, all lines shown, selection kept visible and image
				// 4 on the first book.
				Assert.Equal("None True True True False 4", after);
				Assert.True(singleClickOpens);

				XmlElement root = sample.Editor.Document.DocumentElement;
				// Expected: the seven options as =true plus Border=None, sorted the same way
				// Attributes sorts.
				string stored = string.Join(" ", TocOptions.Select(o => o + "=true").Concat(new[] { "Border=None" }).OrderBy(a => a, StringComparer.Ordinal));
				Assert.Equal(stored, Attributes(root["Toc"]));
				// The whole dialog is stored as one named operation.
				Assert.Equal("Set HTML Help TOC Options", sample.Editor.OperationManager.UndoableOperations.Single().Name);
				Tool<EditUndoCommand>(sample);
				// One undo removes every attribute the dialog set.
				Assert.Equal("", Attributes(root["Toc"]));
				RedoAndSave(sample);
				Assert.Equal(stored, Attributes(sample.Saved()["Toc"]));

				sample.Editor.Reopen(new Url(sample.SkinPath));
				RunModal<HtmlHelpTocOptionsDialog>(Find<Button>(HtmlHelpPage(sample), "mTocOptions"), dialog =>
				{
					// After a reload the tree matches the checked state and BinaryStorage is still
					// checked; Cancel closes without storing anything.
					before = Tree(dialog) + Sync<CheckBox>(dialog, "Toc_BinaryStorage").Checked;
					Close(dialog, false);
				});
				Assert.Equal(after + true, before);
			}
		}

		[Fact]
		public void JumpAndIndexOptionsStoreWhatChangedAsOneOperationOnOkAndCancelStoresNothing()
		{
			using (SampleSkin sample = new SampleSkin("WebHelp.skin"))
			{
				HtmlHelpSetupDialogPage page = HtmlHelpPage(sample);
				OperationManager operations = sample.Editor.OperationManager;
				XmlElement root = sample.Editor.Document.DocumentElement;
				// Fills the Jump1 text and URL, then closes with OK when ok is true and with
				// Cancel otherwise.
				Action<bool> jump = ok => RunModal<HtmlHelpJumpOptionsDialog>(Find<Button>(page, "mJumpOptions"), dialog =>
				{
					Sync<TextBox>(dialog, "HtmlHelpOptions_Jump1Text").Text = "Site";
					Sync<TextBox>(dialog, "HtmlHelpOptions_Jump1Url").Text = "http://example.com/";
					Close(dialog, ok);
				});
				jump(false);
				// Cancel leaves the undo history empty.
				Assert.Empty(operations.UndoableOperations);
				jump(true);
				// OK adds both Jump attributes beside the existing Buttons value.
				Assert.Equal("Buttons=Hide|Back|Forward|Print Jump1Text=Site Jump1Url=http://example.com/", Attributes(root["HtmlHelpOptions"]));
				Assert.Equal("Set Jump Options", operations.UndoableOperations.Single().Name);

				RunModal<HtmlHelpIndexOptionsDialog>(Find<Button>(page, "mIndexOptions"), dialog =>
				{
					Sync<CheckBox>(dialog, "Index_BinaryStorage").Checked = true;
					Close(dialog, true);
				});
				Assert.Equal("BinaryStorage=true", Attributes(root["Index"]));
				// The newest operation is listed first, ahead of the jump step.
				Assert.Equal("Set HTML Help Index Options", operations.UndoableOperations.First().Name);
				// Two undos remove the index attribute first, then the jump attributes.
				Tool<EditUndoCommand>(sample);
				Assert.Equal("", Attributes(root["Index"]));
				Tool<EditUndoCommand>(sample);
				Assert.Equal("Buttons=Hide|Back|Forward|Print", Attributes(root["HtmlHelpOptions"]));
			}
		}

		private static DataGridViewCell FontSize(StylesDialogPage page)
		{
			// Takes the single grid on the page, finds the row whose first cell is "FontSize", and
			// returns its value cell.
			return All(page).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "FontSize").Cells[1];
		}

		private static void ShowStyle(StylesDialogPage page, string selector, string picture)
		{
			// Finds the node by name at any depth; when a picture is given, the preview must be
			// the very image instance the shared manager returns for it.
			TreeView tags = All(page).OfType<TreeView>().Single();
			tags.SelectedNode = tags.Nodes.Find(selector, true)[0];
			if (picture != null)
				Assert.Same(ExternalImageManager.Shared.GetImage(new Url("resources:Images/SkinEditor/" + picture + ".png")), Find<PictureBox>(page, "mPreviewPicture").Image);
		}

		[Fact]
		public void StylesPageEditsTheSkinTypesStylesInTheSkinsHistory()
		{
			using (SampleSkin sample = new SampleSkin("Mobile.skin"))
			{
				StylesDialogPage page = sample.ShowPage<StylesDialogPage>();
				TreeView tags = All(page).OfType<TreeView>().Single();
				// Top-level nodes of the tag tree for the Mobile skin type.
				Assert.Equal("ToolbarItem TocEntry FeedbackUserProfileItem", string.Join(" ", tags.Nodes.Cast<TreeNode>().Select(n => n.Name)));
				// A class shows its root selector's picture; a style without one shows NoPreview.
				ShowStyle(page, "FeedbackUserProfileItem.Username", "Mobile/FeedbackUserProfileItem");
				ShowStyle(page, "ToolbarItem.Print", "NoPreview");
				ShowStyle(page, "TocEntry", "Mobile/TocEntry");

				Assert.Equal("12px", FontSize(page).Value);
				// The cell is set directly, and DoEvents lets the change reach the document.
				FontSize(page).Value = "14px";
				WinApp.DoEvents();
				// The value is stored under the Default medium's Properties of the TocEntry style.
				string path = "Stylesheet/Style[@Name='TocEntry']/Properties[@Medium='Default']/Property[@Name='FontSize']";
				XmlElement root = sample.Editor.Document.DocumentElement;
				Assert.Equal("14px", root.SelectSingleNode(path).InnerText);
				Assert.Equal(1, sample.Editor.Modified);
				Tool<EditUndoCommand>(sample);
				// Undo removes the property node entirely, and the grid shows 12px again.
				Assert.Null(root.SelectSingleNode(path));
				Assert.Equal("12px", FontSize(page).Value);
				RedoAndSave(sample);
				Assert.Equal("14px", sample.Saved().SelectSingleNode(path).InnerText);

				sample.Editor.Reopen(new Url(sample.SkinPath));
				page = sample.ShowPage<StylesDialogPage>();
				// Passing null selects the style without checking its picture.
				ShowStyle(page, "TocEntry", null);
				Assert.Equal("14px", FontSize(page).Value);
			}
		}

		[Fact]
		public void ToolbarItemClassAddedOnTheToolbarPageShowsInTheTagTree()
		{
			using (SampleSkin sample = new SampleSkin("Mobile.skin"))
			{
				StylesDialogPage page = sample.ShowPage<StylesDialogPage>();
				// TocEntry is selected first, so the test can check the selection survives the
				// tree's update.
				ShowStyle(page, "TocEntry", null);
				RunModal<NewClassDialog>(Find<Button>(sample.ShowPage<ToolbarDialogPage>(), "mAddClass"), dialog =>
				{
					dialog.Controls.OfType<TextBox>().Single().Text = "Glossary";
					Close(dialog, true);
				});

				// The tag tree is still read from the page object shown before the class was
				// added.
				sample.ShowPage<StylesDialogPage>();
				TreeView tags = All(page).OfType<TreeView>().Single();
				// The new class appears once, as ToolbarItem.Glossary, and the selection stays on
				// TocEntry.
				Assert.Single(tags.Nodes.Find("ToolbarItem.Glossary", true));
				Assert.Equal("TocEntry", tags.SelectedNode.Name);
			}
		}

		private static void ComboRoundTrip<T>(string skin, string key, string stored, string chosen) where T : Dialog
		{
			using (SampleSkin sample = new SampleSkin(skin))
			{
				ComboBox combo = Sync<ComboBox>(sample.ShowPage<T>(), key);
				Func<string> shown = () => (string)((DialogItem)combo.SelectedItem).Value;
				// The key splits into the element name and the attribute name, such as
				// WebHelpOptions and EnableSticky.
				string[] path = key.Split('_');
				Func<XmlElement, string> value = root => root[path[0]].GetAttribute(path[1]);
				// Filled after base.OnDialogInit, the list still shows the stored value.
				Assert.Equal(stored, shown());
				Edit(combo, () => combo.SelectedItem = combo.Items.Cast<DialogItem>().Single(i => (string)i.Value == chosen));
				XmlElement document = sample.Editor.Document.DocumentElement;
				Assert.Equal(chosen, value(document));
				Tool<EditUndoCommand>(sample);
				// After undo both the document and the combo hold the stored value, so the joined
				// text reads "WebWeb" for the first case.
				Assert.Equal(stored + stored, value(document) + shown());
				RedoAndSave(sample);
				Assert.Equal(chosen, value(sample.Saved()));

				sample.Editor.Reopen(new Url(sample.SkinPath));
				combo = Sync<ComboBox>(sample.ShowPage<T>(), key);
				// A fresh page after reload shows the chosen value.
				Assert.Equal(chosen, shown());
			}
		}

		[Fact]
		public void ComponentSetupCombosShowTheStoredValueAndStoreTheChoice()
		{
			// Each call pairs a Setup page with a skin, a key, the value the skin stores and a
			// different value to choose.
			ComboRoundTrip<MenuComponentSetupDialogPage>("StepsListPane.skin", "WebHelpOptions_EnableSticky", "Web", "TabletANDMobile");
			ComboRoundTrip<MicroContentComponentSetupDialogPage>("LinkingPanel.skin", "MicroContentOptions_ViewMode", "Truncated", "PlainText");
			ComboRoundTrip<SearchResultsComponentSetupDialogPage>("CarouselButton.skin", "MicroContentOptions_FeaturedSnippetsViewMode", "DropDown", "Truncated");
		}

		/// <summary>Show Score, the score type's enabling and value, Show Questions, the answer options' enabling.</summary>
		private static string TestResults(TestResultsDialogPage page)
		{
			ComboBox type = Sync<ComboBox>(page, "ScoreType");
			// Format: Show Score, the score type's enabled state and value, Show Questions, then
			// the enabled state of the three answer boxes joined with commas.
			return string.Join(" ", Sync<CheckBox>(page, "ShowScore").Checked, type.Enabled, ((DialogItem)type.SelectedItem).Value, Sync<CheckBox>(page, "ShowQuestions").Checked,
				string.Join(",", new[] { "ShowUserAnswers", "ShowCorrectAnswers", "ShowQuestionFeedback" }.Select(n => Sync<CheckBox>(page, n).Enabled)));
		}

		[Fact]
		public void TestResultsOptionsAreStoredAndTheirEnablingFollowsShowScoreAndShowQuestions()
		{
			using (SampleSkin sample = new SampleSkin("AutomationRunner.skin"))
			{
				TestResultsDialogPage page = sample.ShowPage<TestResultsDialogPage>();
				Assert.Equal("True True Number False False,False,False", TestResults(page));
				CheckBox score = Sync<CheckBox>(page, "ShowScore"), questions = Sync<CheckBox>(page, "ShowQuestions");
				// Turning Show Score off disables the score type; turning Show Questions on
				// enables all three answer boxes.
				Edit(score, () => score.Checked = false);
				Edit(questions, () => questions.Checked = true);
				string changed = "False False Number True True,True,True";
				Assert.Equal(changed, TestResults(page));
				Func<XmlElement, string> stored = root => root.GetAttribute("ShowScore") + " " + root.GetAttribute("ShowQuestions");
				Assert.Equal("false true", stored(sample.Editor.Document.DocumentElement));

				Tool<EditUndoCommand>(sample);
				// Undo removes the ShowQuestions attribute, leaving ShowScore false.
				Assert.Equal("false ", stored(sample.Editor.Document.DocumentElement));
				Assert.Equal("False False Number False False,False,False", TestResults(page));
				RedoAndSave(sample);
				Assert.Equal("false true", stored(sample.Saved()));

				sample.Editor.Reopen(new Url(sample.SkinPath));
				// A reloaded page shows the same values and enabled states as before the save.
				Assert.Equal(changed, TestResults(sample.ShowPage<TestResultsDialogPage>()));
			}
		}
	}
}
