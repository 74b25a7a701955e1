/*
 * Exercises the editor's whole-skin jobs in a live window on a copy of the sample project. These
 * cover the clean-up when a skin opens, what Save writes, unused images, undo and redo from the
 * tool strip, temp folders on reopen and close, previews, renamed links, reloading after outside
 * changes, F1 help, and the image pickers. Helpers change the skin on disk and reopen it, type
 * strings into the Localization grid, catch a preview's output path from the console, and copy
 * images into the skin's temp resources. Outside changes are made with File.WriteAllText or a
 * shell mv, and Pump runs the message loop until the editor reacts.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserApi;
using Xunit;
using static TELTATRO.Tests.UI;
using WinApp = System.Windows.Forms.Application;

namespace TELTATRO.Tests
{
	/// <summary>The skin editor's own jobs, through CatapultSkinEditor as the start opens it.</summary>
	public class SkinEditorJobsTests
	{
		/// <summary>
		/// The document the editor is editing, as opposed to SampleSkin.Saved, which reads the file
		/// on disk.
		/// </summary>
		private static XmlElement Root(SampleSkin s)
		{
			return s.Editor.Document.DocumentElement;
		}

		/// <summary>Changes the skin file on disk, then reloads it into the editor's pane.</summary>
		private static void Rewrite(SampleSkin s, Func<string, string> change)
		{
			// Writes the changed text and reopens, so the editor runs its opening work on the new
			// content: the comment clean-up and the export of images.
			File.WriteAllText(s.SkinPath, change(File.ReadAllText(s.SkinPath)));
			s.Editor.Reopen(new Url(s.SkinPath));
		}

		/// <summary>Types a value into a row of the Localization page's strings grid, as one edit.</summary>
		private static void SetString(SampleSkin s, string style, string value)
		{
			DataGridView grid = Find<DataGridView>(s.ShowPage<LocalizationDialogPage>("Localization"), "stringsGrid");
			// First throws if no row has that style name; the Value cell is set directly instead
			// of being typed.
			grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["StyleName"].Value == style).Cells["Value"].Value = value;
		}

		/// <summary>Clicks a preview button and returns the page the stand-in engine wrote.</summary>
		private static string Preview<T>(SampleSkin s) where T : Command
		{
			// The preview command writes a line "Preview written to <path>" to standard output.
			// The console is swapped for a StringWriter to catch that line and is restored in
			// finally, even if the command throws.
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				Tool<T>(s);
			}
			finally
			{
				Console.SetOut(console);
			}
			// Trim drops the trailing newline and the prefix is cut off, which leaves the path of
			// the written page to read.
			return File.ReadAllText(output.ToString().Trim().Replace("Preview written to ", ""));
		}

		private static string Rows(DataGridView grid, int column)
		{
			// Joins one column's values over all rows with '|', for example Logo.png|Logo1.png, so
			// the whole column compares as one string.
			return string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value));
		}

		/// <summary>Copies a new outside image into the skin, as a picker does.</summary>
		private static IUrl CopyImage(SampleSkin s, string name, int width)
		{
			// The image is width by 2 pixels, so two images of different widths differ in content
			// even under the same file name.
			string path = Path.Combine(s.ProjectFolder, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			new Bitmap(width, 2).Save(path, ImageFormat.Png);
			// CopyFile returns where the image ended up in the skin;
			// ImagesInSkinAreListedPickedAndRemembered shows a second Logo.png becoming Logo1.png.
			return s.Editor.CopyController.CopyFile(new Url(path), new Url(path));
		}

		[Fact]
		public void OpenCleansObsoleteCommentPanesAndExportsTheSkinsImages()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				Assert.Equal(0, s.Editor.Modified);
				// Kept so the test can show that reopening deletes this temp folder.
				IUrl firstTemp = s.Editor.TempResources;
				// A three-byte resource, compressed and Base64-encoded inside the skin; opening
				// must export it back to exactly these bytes.
				string image = CompressionHelpers.CompressToBase64(new byte[] { 1, 2, 3 });
				// Puts TopicComments and RecentComments panes into Tabs and DefaultTab, a
				// SelectTopicComments button into the toolbar and a SelectRecentComments class
				// into the style, and adds the inlined resource. It also drops the TopicToolbar
				// element.
				Rewrite(s, xml => xml.Replace("TOC|Index|Glossary|BrowseSequences\" DefaultTab=\"TOC", "TOC|TopicComments|Index|RecentComments\" DefaultTab=\"RecentComments")
					.Replace("<Toolbar />", "<Toolbar Buttons=\"Home|SelectTopicComments|Print\" />")
					.Replace("<TopicToolbar EnableCustomLayout=\"true\" Buttons=\"PreviousTopic|NextTopic|Separator|Print\" />", "")
					.Replace("<Stylesheet />", "<Stylesheet><Style Name=\"ToolbarItem\"><StyleClass Name=\"SelectRecentComments\" /><StyleClass Name=\"Mine\" /></Style>"
						+ "<Resources><Resource Name=\"a.png\">" + image + "</Resource></Resources></Stylesheet>"));

				XmlElement root = Root(s);
				Assert.Equal("TOC|Index", root.GetAttribute("Tabs"));
				Assert.Equal("true", root.GetAttribute("CommentsInTopic"));
				// DefaultTab pointed at a removed pane, so it falls back to TOC, which here is the
				// first tab left.
				Assert.Equal("TOC", root.GetAttribute("DefaultTab"));
				Assert.Equal("Home|Print", root["Toolbar"].GetAttribute("Buttons"));
				Assert.Equal("Mine", root.SelectSingleNode("Stylesheet/Style/StyleClass/@Name").Value);
				Assert.Equal(1, root.SelectNodes("Stylesheet/Style/StyleClass").Count);
				// The clean-up counts as four unsaved changes, so Save is enabled right after
				// opening.
				Assert.Equal(4, s.Editor.Modified);
				Assert.True(Button<FileSaveCommand>(s.Editor).Enabled);
				// The last tool strip item reports the clean-up in words.
				Assert.Equal("Removed Topic Comments and Recent Comments panes from the skin.", s.Editor.ToolStrip.Items.Cast<ToolStripItem>().Last().Text);
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(s.Editor.TempResources.AddFile("a.png").ToFileSystemPath()));
				// The temp folder from the first load is gone after the reopen.
				Assert.False(firstTemp.DoesDirectoryExist());
			}
		}

		[Fact]
		public void SaveWritesTheLocalizationStringsAndRaisesTheVersion()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				// Removes the Version attribute so the save has to write it; this HTML5 skin gets
				// version 2.
				Rewrite(s, xml => xml.Replace("Version=\"2\" ", ""));
				SetString(s, "Toolbar Item.Home", "Start");
				Tool<FileSaveCommand>(s);
				XmlElement saved = s.Saved();
				Assert.Equal("2", saved.GetAttribute("Version"));
				// The Home tooltip is saved in the en-us block, nested as Stylesheet, then Style
				// ToolbarItem, then StyleClass Home, then Properties, then Property Tooltip.
				Assert.Equal("Start", saved.SelectSingleNode("Strings/Stylesheet[@lang='en-us']/Stylesheet/Style[@Name='ToolbarItem']/StyleClass[@Name='Home']/Properties/Property[@Name='Tooltip']").InnerText);
				Assert.False(Button<FileSaveCommand>(s.Editor).Enabled);

				// A language whose strings are all gone loses its block.
				Tool<EditUndoCommand>(s);
				// Undo empties the en-us strings, so this save leaves Strings with no children at
				// all.
				Tool<FileSaveCommand>(s);
				Assert.Empty(s.Saved()["Strings"].ChildNodes);
			}
		}

		[Fact]
		public void RemoveOnSaveDropsTheUnusedImagesAndTheCountFollows()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				// An image copied into the skin but used by no property counts as unused.
				IUrl copied = CopyImage(s, "Logo.png", 4);
				s.ShowPage<SizeDialogPage>("Size");
				AppearanceDialogPage page = s.ShowPage<AppearanceDialogPage>("Basic");
				Label count = Find<Label>(page, "mLabelUnusuedResources");
				// The Basic page shows the count of unused images.
				Assert.Equal("Unused Images: 1", count.Text);

				// Keep (the default) saves the image; a classic skin keeps its Version and gets no Strings.
				Find<ComboBox>(page, "sync_attribute_Title").Focus();
				// Focus goes to the title, its text changes, and focus then moves away, as when a
				// user types and tabs out; this gives the save a change to write.
				Find<ComboBox>(page, "sync_attribute_Title").Text = "Kept";
				Find<RadioButton>(page, "removeRadioButton").Focus();
				Tool<FileSaveCommand>(s);
				Assert.Equal("Logo.png", s.Saved().SelectSingleNode("Stylesheet/Resources/Resource/@Name").Value);
				Assert.Equal("1", s.Saved().GetAttribute("Version"));
				Assert.Null(s.Saved()["Strings"]);

				// Clicking Remove stores RemoveImagesOnSave; the next save drops the resource,
				// deletes the copied file, and the count falls to 0.
				Find<RadioButton>(page, "removeRadioButton").PerformClick();
				Assert.Equal("true", Root(s).GetAttribute("RemoveImagesOnSave"));
				Tool<FileSaveCommand>(s);
				Assert.Null(s.Saved().SelectSingleNode("Stylesheet/Resources/Resource"));
				Assert.False(copied.DoesFileExist());
				Assert.Equal("Unused Images: 0", count.Text);
			}
		}

		[Fact]
		public void EditsOnPagesAreUndoneAndRedoneFromTheToolStrip()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				AppearanceDialogPage page = s.ShowPage<AppearanceDialogPage>("Basic");
				ComboBox title = Find<ComboBox>(page, "sync_attribute_Title");
				title.Focus();
				// Two edits, the title and then a tab, give two undo steps, and Modified counts
				// both.
				title.Text = "New";
				CheckedListBox tabs = Find<CheckedListBox>(page, "sync_attribute_Tabs");
				tabs.Focus();
				// Unticking item 1 removes Index, so TOC|Index|Glossary|BrowseSequences becomes
				// TOC|Glossary|BrowseSequences.
				tabs.SetItemChecked(1, false);
				WinApp.DoEvents();
				Assert.Equal("New", Root(s).GetAttribute("Title"));
				Assert.Equal(2, s.Editor.Modified);
				Assert.False(Button<EditRedoCommand>(s.Editor).Enabled);

				// Undo runs in reverse order, the tab first and then the title. After both,
				// Modified is back to 0, and Undo and Save are disabled.
				Tool<EditUndoCommand>(s);
				Assert.Equal("TOC|Index|Glossary|BrowseSequences", Root(s).GetAttribute("Tabs"));
				Tool<EditUndoCommand>(s);
				Assert.Equal("$(CompanyName) WebHelp", title.Text);
				Assert.Equal(0, s.Editor.Modified);
				Assert.False(Button<EditUndoCommand>(s.Editor).Enabled);
				Assert.False(Button<FileSaveCommand>(s.Editor).Enabled);

				// Two redos replay both edits in their original order.
				Tool<EditRedoCommand>(s);
				Tool<EditRedoCommand>(s);
				Assert.Equal("New", title.Text);
				Assert.False(tabs.GetItemChecked(1));
				Assert.Equal("TOC|Glossary|BrowseSequences", Root(s).GetAttribute("Tabs"));
				Assert.Equal(2, s.Editor.Modified);
			}
		}

		[Fact]
		public void CloseDeletesTheTempFolderAndReopenReloadsIntoTheSamePane()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				Pane pane = s.Editor.Pane;
				IUrl temp = s.Editor.TempResources;
				// Reopen loads into the same pane and view, and it deletes the temp folder made
				// for the first load.
				Rewrite(s, xml => xml.Replace("$(CompanyName) WebHelp", "From disk"));
				Assert.Same(s.Editor.PaneView, pane.View);
				Assert.Equal("From disk", Find<ComboBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Title").Text);
				Assert.False(temp.DoesDirectoryExist());
				Assert.Equal(0, s.Editor.Modified);

				// Reopen made a new temp folder, which Close deletes.
				temp = s.Editor.TempResources;
				Assert.True(temp.DoesDirectoryExist());
				s.Editor.Close();
				Assert.False(temp.DoesDirectoryExist());
			}
		}

		[Theory]
		[InlineData("WebHelp.skin", "WebHelp Skin Editor", "Preview as WebHelp|Preview as HTML Help")]
		[InlineData("HTML5.skin", "HTML5 Skin Editor", "Preview as HTML5")]
		[InlineData("Mobile.skin", "Mobile Skin Editor", "Preview as WebHelp Mobile")]
		[InlineData("Standard.skin", "Standard Skin Editor", "")]
		[InlineData("StepsListPane.skin", "Steps List Pane Skin Editor", "Preview as HTML5")]
		public void TitleAndPreviewButtonsFollowTheSkinsKind(string skin, string title, string buttons)
		{
			using (SampleSkin s = new SampleSkin(skin))
			{
				// The type label and the available preview buttons depend on the kind of skin:
				// Standard offers none, and StepsListPane previews as HTML5.
				Assert.Equal(title, s.Editor.TypeLabel);
				Assert.Equal(buttons, string.Join("|", s.Editor.ToolStrip.Items.Cast<ToolStripItem>().Where(b => b.Available && b.Tag is Command && b.Text.StartsWith("Preview")).Select(b => b.Text)));
			}
		}

		[Fact]
		public void PreviewSavesFirstAndBuildsTheSkinAsEdited()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				SetString(s, "Toolbar Item.Home", "Start");
				// The preview saves first, so Modified is 0 and Strings is on disk; the built page
				// uses the edited tooltip as the Home button's title.
				string page = Preview<MiscSkinPreviewAsWebHelp2Command>(s);
				Assert.Equal(0, s.Editor.Modified);
				Assert.NotNull(s.Saved()["Strings"]);
				Assert.Contains("<button title=\"Start\" style=\"background-color: transparent\">Home</button>", page);
				Assert.Contains("<p>Target: HTML5</p>", page);
			}
			using (SampleSkin s = new SampleSkin("Mobile.skin"))
			{
				Assert.Contains("<p>Target: WebHelpMobile</p>", Preview<MiscSkinPreviewAsWebHelpMobileCommand>(s));
			}
			// A toolbar without a Buttons attribute shows the default buttons.
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				// The default WebHelp toolbar, in order: Home, Back, Forward, Stop, Refresh, a
				// separator written as |, and Print last.
				Assert.Matches(">Home<.*>Back<.*>Forward<.*>Stop<.*>Refresh<.*\\|.*>Print</button></div>", Preview<MiscSkinPreviewAsWebHelpCommand>(s));
			}
		}

		[Fact]
		public void EditingTheLinkedCssRefreshesTheNextPreview()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				// The Feedback button's inline style, with the expected color filled in.
				string feedback = "style=\"background-color: {0}\">Feedback";
				Assert.Contains(string.Format(feedback, "#2b5797"), Preview<MiscSkinPreviewAsWebHelp2Command>(s));
				string folder = Path.Combine(s.ProjectFolder, "Content", "Resources", "Stylesheets");

				// Only a change of a stylesheet the computed styles link to clears them.
				object computed = s.Editor.CssComputedStylesheet;
				// Other.css is not linked, so the cached CssComputedStylesheet is still the same
				// object.
				s.Editor.OnFileSystemChangedOutside(new FileSystemEventArgs(WatcherChangeTypes.Changed, folder, "Other.css"));
				Assert.Same(computed, s.Editor.CssComputedStylesheet);
				// Styles.css is linked, so rewriting its brand color and reporting the change
				// makes the next preview use #ff0000.
				File.WriteAllText(Path.Combine(folder, "Styles.css"), ":root { --brand-color: #ff0000; }");
				s.Editor.OnFileSystemChangedOutside(new FileSystemEventArgs(WatcherChangeTypes.Changed, folder, "Styles.css"));
				Assert.Contains(string.Format(feedback, "#ff0000"), Preview<MiscSkinPreviewAsWebHelp2Command>(s));
			}
		}

		[Fact]
		public void CustomToolbarItemsAreAddedAndRemovedUndoably()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				ToolbarDialogPage topic = s.ShowPage<ToolbarDialogPage>("TopicToolbar");
				ToolbarDialogPage page = s.ShowPage<ToolbarDialogPage>("Toolbar");
				DataGridView all = Find<DataGridView>(page, "mAll");
				// Registered before the click. The name is typed with spaces around it and ends up
				// stored as Chat.
				WhenShown<NewClassDialog>(f =>
				{
					f.Controls.OfType<TextBox>().First().Text = " Chat ";
					((Button)f.AcceptButton).PerformClick();
				});
				Find<Button>(page, "mAddClass").PerformClick();
				Check();
				XmlNode added = Root(s).SelectSingleNode("Stylesheet/Style[@Name='ToolbarItem']/StyleClass[@Name='Chat']");
				// Each of the Default, Hover and Pressed media gets a Properties block whose first
				// Property is no-repeat and whose last child is center center.
				Assert.Equal("Default:no-repeat,center center|Hover:no-repeat,center center|Pressed:no-repeat,center center",
					string.Join("|", added.SelectNodes("Properties").Cast<XmlElement>().Select(p => p.GetAttribute("Medium") + ":" + p["Property"].InnerText + "," + p.LastChild.InnerText)));
				Assert.Contains("Chat", Rows(all, 0));
				// The Topic Toolbar page was shown first, so it already exists, and it must list
				// the new class as well.
				Assert.Contains("Chat", Rows(Find<DataGridView>(topic, "mAll"), 0));
				Assert.Equal("Add Class", s.Editor.OperationManager.UndoableOperations.Single().Name);

				Tool<EditUndoCommand>(s);
				Assert.DoesNotContain("Chat", Rows(all, 0));
				Tool<EditRedoCommand>(s);
				Assert.Contains("Chat", Rows(all, 0));

				// Only the Chat row is selected, so Remove acts on it alone.
				foreach (DataGridViewRow row in all.Rows)
					row.Selected = (string)row.Cells[0].Value == "Chat";
				Find<Button>(page, "mRemoveClass").PerformClick();
				Assert.Null(Root(s).SelectSingleNode("Stylesheet/Style/StyleClass[@Name='Chat']"));
				Assert.DoesNotContain("Chat", Rows(all, 0));
				Tool<EditUndoCommand>(s);
				Assert.NotNull(Root(s).SelectSingleNode("Stylesheet/Style/StyleClass[@Name='Chat']"));

				// Cancel adds nothing.
				WhenShown<NewClassDialog>(f =>
				{
					// The earlier removal was undone, which leaves one undoable operation; the
					// cancelled dialog must not add another.
					f.Controls.OfType<TextBox>().First().Text = "Other";
					((Button)f.CancelButton).PerformClick();
				});
				Find<Button>(page, "mAddClass").PerformClick();
				Check();
				Assert.Null(Root(s).SelectSingleNode("Stylesheet/Style/StyleClass[@Name='Other']"));
				Assert.Equal(1, s.Editor.OperationManager.UndoableOperations.Count());
			}
		}

		[Fact]
		public void RenamingALinkedFileRewritesTheDocumentAndTheHistory()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				ComboBox logo = Find<ComboBox>(s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup"), "sync_attribute_LogoUrl");
				// Focus, text and then ValidateChildren store Other.htm as an undoable edit. It is
				// undone at once, which brings back Welcome.htm and leaves Other.htm on the redo
				// stack.
				logo.Focus();
				logo.Text = "../Content/Other.htm";
				logo.FindForm().ValidateChildren();
				Tool<EditUndoCommand>(s);

				string content = Path.Combine(s.ProjectFolder, "Content");
				// Renaming Welcome.htm to Start.htm rewrites the link in the document and also in
				// the history: redo still gives Other.htm, and undoing that gives Start.htm rather
				// than the old Welcome.htm.
				s.Editor.OnMainThreadFileSetEvent(new FileSetEventArgs(FileSetAction.Rename,
					new UrlList(Path.Combine(content, "Welcome.htm")), new UrlList(Path.Combine(content, "Start.htm"))));
				Assert.Equal("../Content/Start.htm", Root(s).GetAttribute("LogoUrl"));
				Assert.Equal("../Content/Start.htm", logo.Text);
				Tool<EditRedoCommand>(s);
				Assert.Equal("../Content/Other.htm", Root(s).GetAttribute("LogoUrl"));
				Tool<EditUndoCommand>(s);
				Assert.Equal("../Content/Start.htm", Root(s).GetAttribute("LogoUrl"));
				Assert.Equal("../Content/Start.htm", logo.Text);
			}
		}

		/// <summary>Handles the UI's events (the watcher's, a file scan's) until done, for ten seconds at most.</summary>
		private static void Pump(Func<bool> done, double seconds = 10)
		{
			// Runs DoEvents every 20 ms until done returns true or the time runs out. A timeout
			// does not fail here, so the caller's asserts report it.
			for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
				WinApp.DoEvents();
		}

		/// <summary>Answers the next modal question with the button of that text, and counts it.</summary>
		private static void Answer(string button, Action asked)
		{
			// Handles the next modal form: it calls asked and then clicks the button with that
			// text.
			WhenShown<Form>(f => f.Modal, f => { asked(); f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick(); });
		}

		[Fact]
		public void TheSkinChangedOutsideIsReloadedWhenTheUserSaysSo()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				ComboBox title = Find<ComboBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Title");
				int asked = 0;
				// Registered before saving. The editor's own save must not bring up the question,
				// as the 1.5-second wait with asked still at 0 shows.
				Answer("No", () => asked++);
				Edit(title, () => title.Text = "Own");
				s.Editor.EndEditing();
				Tool<FileSaveCommand>(s);
				Pump(() => false, 1.5);
				Assert.Equal(0, asked);

				// A change made outside brings up the question; answering No keeps the editor's
				// text Own.
				File.WriteAllText(s.SkinPath, File.ReadAllText(s.SkinPath).Replace("Title=\"Own\"", "Title=\"Outside\""));
				Pump(() => asked == 1);
				Check();
				Assert.Equal(1, asked);
				Assert.Equal("Own", title.Text);

				// This time Yes reloads the skin, and the page shows the text from disk.
				Answer("Yes", () => asked++);
				File.WriteAllText(s.SkinPath, File.ReadAllText(s.SkinPath).Replace("Title=\"Outside\"", "Title=\"Again\""));
				Pump(() => asked == 2);
				Check();
				Assert.Equal("Again", Find<ComboBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Title").Text);
			}
		}

		[Fact]
		public void ALinkedFileRenamedOutsideIsSavedAsTheNewLink()
		{
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				ComboBox logo = Find<ComboBox>(s.ShowPage<WebHelpSetupDialogPage>("WebHelpSetup"), "sync_attribute_LogoUrl");
				string content = Path.Combine(s.ProjectFolder, "Content");
				// Renamed as a user does: Mono's File.Move reaches the watcher as a new file and a deleted one.
				Action<string, string> mv = (from, to) => Process.Start("mv", Path.Combine(content, from) + " " + Path.Combine(content, to)).WaitForExit();
				// Renaming a file the skin does not link leaves Save disabled after the wait.
				File.WriteAllText(Path.Combine(content, "Other.htm"), "");
				mv("Other.htm", "Another.htm");
				Pump(() => false, 1.5);
				Assert.False(Button<FileSaveCommand>(s.Editor).Enabled);

				// Renaming the linked Welcome.htm updates the logo link and marks the editor
				// modified, so the save writes Start.htm.
				mv("Welcome.htm", "Start.htm");
				Pump(() => logo.Text == "../Content/Start.htm");
				Assert.True(Button<FileSaveCommand>(s.Editor).Enabled);
				Tool<FileSaveCommand>(s);
				Assert.Equal("../Content/Start.htm", s.Saved().GetAttribute("LogoUrl"));
			}
		}

		[Fact]
		public void F1OpensTheSkinEditorTopicAndAnUnknownTopicFails()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				ComboBox title = Find<ComboBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Title");
				title.Focus();
				// Offers a WM_KEYDOWN message for F1 to the title box's PreProcessMessage. True
				// means it was handled, and the help editor opens inside the root editor on
				// Skin_Editor.txt.
				Message f1 = Message.Create(title.Handle, 0x100, (IntPtr)Keys.F1, IntPtr.Zero);
				Assert.True(title.PreProcessMessage(ref f1));
				Editor help = s.Editor.RootEditor.ContainedEditors.Single();
				Assert.EndsWith("Help/Skin_Editor.txt", help.CurrentUrl.ToString());
				Assert.StartsWith("Skin Editor", ((Control)help.PaneView).Text);

				bool handled = false;
				// A known topic key moves the help to Toolbar.txt; an unknown key returns false
				// and leaves the help where it was.
				Assert.True(CommandRouter.TryInvoke(s.Editor, null, new HelpContextSensitiveCommand(), "Configure_Toolbar_Dialog", ref handled));
				Assert.EndsWith("Help/Toolbar.txt", help.CurrentUrl.ToString());
				Assert.False(CommandRouter.TryInvoke(s.Editor, null, new HelpContextSensitiveCommand(), "No_Such_Topic", ref handled));
				Assert.EndsWith("Help/Toolbar.txt", help.CurrentUrl.ToString());
				((Control)help.PaneView).FindForm().Dispose();
			}
		}

		/// <summary>
		/// An IHyperlinkProvider with fixed answers for PickHyperlink and PickBookmark, so the
		/// editor's forwarding to it can be seen.
		/// </summary>
		private class Links : IHyperlinkProvider
		{
			public IUrl PickHyperlink(IUrl current, object refWindow) { return new Url("picked.htm"); }
			public IUrl PickNewTopic(IUrl current, object refWindow) { return null; }
			public XmlNode PickAreaHyperlink(XmlNode current, object refWindow) { return null; }
			public string PickBookmark(IUrl file, string current, object refWindow) { return "mark"; }
			public IUrl GetLinkableBase() { return null; }
			public IContentSelectorControl GetContentSelectorControl(object dialog, string defaultFilter, bool showAllFiles, string allFilesFilter) { return null; }
			public IUrl PickChmFileLink(IUrl current, string enteredTopic, object refWindow, bool checkTopicLink, ref IUrl target, ref string fragment) { return null; }
		}

		[Fact]
		public void ContentSelectorWithoutTheFlatListOrWhileItsScanRunsOrFails()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			using (Dialog dialog = new Dialog())
			{
				CopyImage(s, "Logo.png", 4);
				// Clears the remembered DisplayAllFiles choice, so each selector starts from the
				// flag passed in.
				new Registry(null, "Dialogs/Dialog/SkinContentSelector").Set("UI/DisplayAllFiles", "");
				dialog.Show();
				Func<bool, SkinContentSelector> open = all =>
				{
					// all picks the flat file list with a *.png filter; false gives the folder
					// tree.
					SkinContentSelector selector = (SkinContentSelector)s.Editor.GetContentSelectorControl(dialog, "*.png", all, all ? "*.png" : null);
					dialog.Controls.Add(selector);
					selector.LoadContent();
					return selector;
				};

				// Without the flat list the selector shows the folder tree.
				Assert.Equal("Logo.png", open(false).TreeView.Nodes[0].Nodes[0].Text);

				// A new filter waits for the running scan; a scan that fails lists nothing.
				SkinContentSelector flat = open(true);
				// Right after RefreshFilter, the table shows a placeholder row while the scan
				// runs; Pump waits until the row no longer starts with '('.
				DataGridView table = flat.Controls.OfType<DataGridView>().Single();
				flat.RefreshFilter();
				Assert.Equal("(collecting files...)", Rows(table, 1));
				Pump(() => !Rows(table, 1).StartsWith("("));
				Assert.Equal("Logo.png", Rows(table, 1));
				// With the temp folder deleted, the next scan fails; the table ends up empty and a
				// refresh keeps it empty.
				Directory.Delete(s.Editor.TempResources.ToFileSystemPath(), true);
				flat = open(true);
				table = flat.Controls.OfType<DataGridView>().Single();
				Pump(() => table.Rows.Count == 0);
				flat.RefreshFilter();
				Assert.Equal(0, table.Rows.Count);
			}
		}

		[Fact]
		public void ImagesInSkinAreListedPickedAndRemembered()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				// Outside images are copied into the skin; one already there is not copied again.
				IUrl logo = CopyImage(s, "Logo.png", 4);
				// The same name from another folder, with different content, is stored as
				// Logo1.png, so the skin has two resources.
				IUrl other = CopyImage(s, "Sub/Logo.png", 5);
				Assert.Equal(s.Editor.TempResources.AddFile("Logo1.png"), other);
				Assert.Equal(2, Root(s).SelectNodes("Stylesheet/Resources/Resource").Count);
				// An image already in the skin is not copied again; CopyFile returns the requested
				// target unchanged.
				Assert.Equal(new Url("/elsewhere.png"), s.Editor.CopyController.CopyFile(logo, new Url("/elsewhere.png")));

				// The host's picker, with no remembered choice, opens on the flat list of the skin's images.
				IImageProvider images = (IImageProvider)s.Editor.ServiceProvider;
				// Picks through the host's image service with a CopyToSkinController, so a file
				// brought in from outside is copied into the skin.
				Func<IUrl> pick = () => images.PickImage(s.Editor, null, null, new UrlList(), s.Window, false, false, new CopyToSkinController(s.Editor), "Images", "png; gif");
				new Registry(null, "Dialogs/Dialog/SkinContentSelector").Set("UI/DisplayAllFiles", "");
				Func<Form, SkinContentSelector> selectorOf = picker => picker.Controls.OfType<SkinContentSelector>().Single();
				Action<Form, string> click = (picker, text) => picker.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
				WhenShown<Dialog>(picker => picker.Modal, picker =>
				{
					SkinContentSelector selector = selectorOf(picker);
					int changes = 0;
					selector.SelectionChanged += delegate { changes++; };
					DataGridView table = selector.Controls.OfType<DataGridView>().Single();
					Pump(() => !Rows(table, 1).StartsWith("("));
					Assert.Equal("Images in skin:", picker.Controls.OfType<Label>().Single().Text);
					Assert.Equal("Logo.png|Logo1.png", Rows(table, 1));
					Assert.Null(selector.SelectedUrl);
					// The name column is made wider than the longest name.
					Assert.True(table.Columns[1].Width > TextRenderer.MeasureText("Logo1.png", table.Font).Width);

					// Setting SelectedUrl from code raises no SelectionChanged event; selecting a
					// row raises it once.
					selector.SelectedUrl = other;
					Assert.Equal(0, changes);
					table.Rows[0].Selected = true;
					Assert.Equal(logo, selector.SelectedUrl);
					Assert.Equal(1, changes);

					// The folder tree shows the same files, with the filter.
					Assert.True(selector.OnCommand(new CommandContext(new ViewToggleAllFilesCommand(), null, false)));
					Assert.Equal("Logo.png,Logo1.png", string.Join(",", selector.TreeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
					// In the folder tree, a *.gif filter hides both PNG files; toggling back
					// returns to the flat list before OK.
					selector.Filter = "*.gif";
					selector.RefreshFilter();
					Assert.Empty(selector.TreeView.Nodes[0].Nodes);
					selector.OnCommand(new CommandContext(new ViewToggleAllFilesCommand(), null, false));
					selector.SelectedUrl = logo;
					click(picker, "OK");
				});
				IUrl picked = pick();
				Check();
				Assert.Equal(logo, picked);
				// The choice is remembered per user in RecentLinks.xml under the project's Users
				// folder.
				Assert.True(File.Exists(Path.Combine(s.ProjectFolder, "Project", "Users", Environment.UserName, "RecentLinks.xml")));

				// Opened again it selects the last choice; Browse brings a file in from outside and selects it.
				string outside = Path.Combine(s.ProjectFolder, "New.png");
				new Bitmap(3, 2).Save(outside, ImageFormat.Png);
				// The file dialog opens in the skin's folder, which has no image (see AboutImageIsChosenStoredShownAndReset).
				Dialog.StoreNamedFileDialog(new OpenFileDialog() { FileName = s.SkinPath }, "PickImage");
				// The second open starts on the remembered Logo.png. Browse then copies New.png
				// into the temp resources and selects it, which makes a third resource.
				WhenShown<Dialog>(picker => picker.Modal, picker =>
				{
					Assert.Equal(logo, selectorOf(picker).SelectedUrl);
					WhenShown<Form>(f => f.Text == "Open", f =>
					{
						Label name = f.Controls.OfType<Label>().First(l => l.Text == "File name:");
						f.Controls.OfType<ComboBox>().First(c => c.Top == name.Top).Text = outside;
						f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
					});
					click(picker, "Browse...");
					Assert.Equal(s.Editor.TempResources.AddFile("New.png"), selectorOf(picker).SelectedUrl);
					click(picker, "OK");
				});
				picked = pick();
				Check();
				Assert.Equal(s.Editor.TempResources.AddFile("New.png"), picked);
				Assert.Equal(3, Root(s).SelectNodes("Stylesheet/Resources/Resource").Count);
				// Cancel makes the picker return null.
				WhenShown<Dialog>(picker => picker.Modal, picker => click(picker, "Cancel"));
				Assert.Null(pick());

				// Hyperlink picks go to the host's provider when it offers one.
				Assert.Null(s.Editor.PickHyperlink(null, null));
				// Without a hyperlink provider PickHyperlink returns null; with Links installed,
				// both picks forward to it.
				s.Editor.ServiceProvider = new Links();
				Assert.Equal(new Url("picked.htm"), s.Editor.PickHyperlink(null, null));
				Assert.Equal("mark", s.Editor.PickBookmark(null, null, null));
			}
		}
	}
}
