/*
 * Drives the skin editor's Basic, Size and About pages and the Preview Window Size dialog through
 * their real controls. Each test checks the live document's root attributes, the undo history, the
 * saved file and what a reopened editor shows. Every test opens a SampleSkin in a using block and
 * shows a page by name. It changes controls through the helpers imported from UI, then reads
 * values back with Attr, Geometry or Saved. Reopen rewrites the skin file before reloading it, so
 * a test can start from skin types or resources that the pages themselves do not set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.ControlsKit;
using TELTATRO.CoreKit;
using Xunit;
using static TELTATRO.Tests.UI;
using WinApp = System.Windows.Forms.Application;

namespace TELTATRO.Tests
{
	/// <summary>The General, Size and About pages and the Preview Window Size dialog, as the editor hosts them.</summary>
	public class GeneralSizeAboutTests
	{
		private static string Attr(SampleSkin s, string name)
		{
			// Reads from the live editor document rather than the file; GetAttribute gives "" for
			// a missing attribute, so unset values compare as empty strings.
			return s.Editor.Document.DocumentElement.GetAttribute(name);
		}

		/// <summary>The skin's Top, Left, Width, Height, Bottom and Right attributes.</summary>
		private static string Geometry(SampleSkin s)
		{
			// Joined with single spaces in a fixed order, so each missing attribute leaves an
			// empty slot: Top, Left, Width and Height set with Bottom and Right unset gives "20px
			// 20px 800px 600px  ", ending in two spaces.
			return string.Join(" ", new[] { "Top", "Left", "Width", "Height", "Bottom", "Right" }.Select(n => Attr(s, n)));
		}

		/// <summary>
		/// Edits the saved root through change, writes its owner document back to SkinPath and
		/// reloads the editor from there; tests show the page again afterwards instead of reusing
		/// one shown before.
		/// </summary>
		private static void Reopen(SampleSkin s, Action<XmlElement> change)
		{
			XmlElement root = s.Saved();
			change(root);
			root.OwnerDocument.Save(s.SkinPath);
			s.Editor.Reopen(new Url(s.SkinPath));
		}

		[Fact]
		public void CaptionTakesAVariableAtTheCaretAndIsUndoneAndSaved()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				AppearanceDialogPage page = s.ShowPage<AppearanceDialogPage>("Basic");
				ComboBox title = Find<ComboBox>(page, "sync_attribute_Title");
				// The caret is put right after "$(CompanyName) ", so the inserted variable lands
				// between that text and "WebHelp".
				Edit(title, () => title.SelectionStart = "$(CompanyName) ".Length);
				// The handler is registered before the click that opens the variable dialog
				// modally; it selects ProductName and accepts.
				WhenShown<Form>(f => f.GetType().Name == "SelectVariableDialog", f =>
				{
					f.Controls.OfType<ListView>().First().Items.Cast<ListViewItem>().First(i => i.Text == "ProductName").Selected = true;
					((Button)f.AcceptButton).PerformClick();
				});
				Find<Button>(page, "mInsertVariableButton").PerformClick();
				Check();
				Edit(Find<Control>(page, "sync_attribute_Tabs"), () => { });
				// Worked value: "$(CompanyName) " + "$(ProductName)" + "WebHelp", with the
				// variable inserted at the caret.
				string title2 = "$(CompanyName) $(ProductName)WebHelp";
				Assert.Equal(title2, Attr(s, "Title"));

				// One undo takes the whole insertion back, leaving the combo's text as before the
				// click.
				Tool<EditUndoCommand>(s);
				Assert.Equal("$(CompanyName) WebHelp", title.Text);
				Tool<EditRedoCommand>(s);
				Tool<FileSaveCommand>(s);
				Assert.Equal(title2, s.Saved().GetAttribute("Title"));
				// Reloading from the saved file and showing a fresh page proves the title
				// round-trips through disk.
				s.Editor.Reopen(new Url(s.SkinPath));
				Assert.Equal(title2, Find<ComboBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Title").Text);
			}
		}

		[Fact]
		public void CheckedFeaturesAreStoredAndMakeDefaultMarksTheSelectedOne()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				AppearanceDialogPage page = s.ShowPage<AppearanceDialogPage>("Basic");
				CheckedListBox list = Find<CheckedListBox>(page, "sync_attribute_Tabs");
				Button makeDefault = Find<Button>(page, "mMakeDefault");
				// Items show display text with " (default)" after the default tab, while the
				// stored values differ, such as BrowseSequences for Browse Sequences.
				Assert.Equal("TOC (default),Index,Glossary,Browse Sequences,Community", string.Join(",", list.Items.Cast<object>()));
				// Checking the fifth item stores all checked values in list order, joined with
				// '|'.
				Edit(list, () => list.SetItemChecked(4, true));
				Assert.Equal("TOC|Index|Glossary|BrowseSequences|Community", Attr(s, "Tabs"));

				// With no selection, Make Default is disabled.
				Edit(list, () => list.SelectedIndex = -1);
				Assert.False(makeDefault.Enabled);
				// Selecting Index and clicking Make Default stores DefaultTab=Index and moves the
				// " (default)" mark from TOC to Index.
				Edit(list, () => list.SelectedIndex = 1);
				makeDefault.PerformClick();
				Assert.Equal("Index", Attr(s, "DefaultTab"));
				Assert.Equal("TOC,Index (default)", list.Items[0] + "," + list.Items[1]);
				// Undo restores both the attribute and the item labels.
				Tool<EditUndoCommand>(s);
				Assert.Equal("TOC", Attr(s, "DefaultTab"));
				Assert.Equal("TOC (default),Index", list.Items[0] + "," + list.Items[1]);
			}
		}

		[Fact]
		public void FeaturesAndOptionGroupsFollowTheSkinType()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				// Each row holds the SkinType, the expected feature values in order, and the
				// visibility of the TOC options, the index and glossary options together, and Make
				// Default.
				foreach (string[] c in new[]
				{
					new[] { "WebHelp", "TOC,Index,Glossary,BrowseSequences,Community", "False False True" },
					new[] { "Tri_Pane", "TOC,Index,Search,Glossary,BrowseSequences,Favorites,Community", "True False True" },
					new[] { "Widget", "TOC,Index,Search,Glossary,BrowseSequences", "False False False" },
					new[] { "CustomFullPage", "TOC,Index,Glossary,BrowseSequences,Community", "True True True" },
				})
				{
					// The type is written into the file, so each row reloads the editor before
					// showing the page.
					Reopen(s, root => root.SetAttribute("SkinType", c[0]));
					AppearanceDialogPage page = s.ShowPage<AppearanceDialogPage>("Basic");
					Assert.Equal(c[1], string.Join(",", Find<CheckedListBox>(page, "sync_attribute_Tabs").Items.Cast<DialogItem>().Select(i => i.Value)));
					// The middle value is true only when both the index and the glossary option
					// groups are visible.
					Assert.Equal(c[2], string.Join(" ", Find<Control>(page, "mTocOptions").Visible, Find<Control>(page, "mIndexOptions").Visible
						&& Find<Control>(page, "mGlossaryOptions").Visible, Find<Control>(page, "mMakeDefault").Visible));
				}
				// After the loop the skin is CustomFullPage, and its partial word search box shows
				// checked.
				Assert.True(Find<CheckBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_IndexPartialWordSearch").Checked);
			}
		}

		[Fact]
		public void FeatureListLetsOnlyUpDownAndSpaceThrough()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				CheckedListBox list = Find<CheckedListBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Tabs");
				// Records each key that reaches this handler with SuppressKeyPress still false.
				List<Keys> passed = new List<Keys>();
				list.KeyDown += (sender, e) => { if (!e.SuppressKeyPress) passed.Add(e.KeyCode); };
				// The list takes focus first so the posted key messages are handled as typed keys.
				list.Focus();
				// 0x0100 is WM_KEYDOWN; the keys cover arrows, editing, digits, numpad, function,
				// operator and letter keys.
				foreach (Keys key in new[] { Keys.Up, Keys.Down, Keys.Space, Keys.Right, Keys.Delete, Keys.D6, Keys.NumPad9, Keys.F7, Keys.Add, Keys.A })
					Send(list, 0x0100, (int)key, 0);
				// Only Up, Down and Space pass; every other key sent is suppressed.
				Assert.Equal("Up Down Space", string.Join(" ", passed));
			}
		}

		[Fact]
		public void UnusedImagesAreCountedAndRemovedOnSaveWhenChosen()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				string data = CompressionHelpers.CompressToBase64(new byte[] { 1, 2, 3 });
				// Only used.png is referenced by the Frame style, so a.png and b.gif are the two
				// unused images counted below.
				Reopen(s, root => root["Stylesheet"].InnerXml = "<Style Name=\"Frame\"><Property Name=\"BackgroundImage\">used.png</Property></Style><Resources>"
					+ string.Concat(new[] { "used.png", "a.png", "b.gif" }.Select(n => "<Resource Name=\"" + n + "\">" + data + "</Resource>")) + "</Resources>");
				AppearanceDialogPage page = s.ShowPage<AppearanceDialogPage>("Basic");
				Label count = Find<Label>(page, "mLabelUnusuedResources");
				Assert.Equal("Unused Images: 2", count.Text);
				Assert.True(Find<RadioButton>(page, "keepRadioButton").Checked);

				RadioButton remove = Find<RadioButton>(page, "removeRadioButton");
				// Choosing Remove stores RemoveImagesOnSave=true on the root.
				Edit(remove, remove.PerformClick);
				Assert.Equal("true", Attr(s, "RemoveImagesOnSave"));
				// Saving drops the two unused resources, the count falls to 0 and only used.png
				// stays in the saved file.
				Tool<FileSaveCommand>(s);
				Assert.Equal("Unused Images: 0", count.Text);
				Assert.Equal("used.png", string.Join(",", s.Saved().SelectNodes("Stylesheet/Resources/Resource/@Name").Cast<XmlNode>().Select(n => n.Value)));
			}
		}

		[Fact]
		public void SizeFieldsAnchorsAndBrowserDefaultAreStoredUndoneAndSaved()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				SizeDialogPage page = s.ShowPage<SizeDialogPage>("Size");
				CssNumericUpDown top = Find<CssNumericUpDown>(page, "sync_attribute_Top");
				// A click on the up arrow of the box, which does not take the focus.
				Control spin = top.Controls.OfType<NumericUpDown>().First().Controls.Cast<Control>().First(c => !(c is TextBoxBase));
				// 0x0201 and 0x0202 are WM_LBUTTONDOWN and WM_LBUTTONUP; lParam packs y in the
				// high word and x in the low word, so y=2 at half the width hits the upper arrow.
				Send(spin, 0x0201, 1, (2 << 16) | (spin.Width / 2));
				Send(spin, 0x0202, 0, (2 << 16) | (spin.Width / 2));
				// One arrow click gives Top 21px and enables Save without the box ever taking the
				// focus.
				Assert.Equal("21px", Attr(s, "Top"));
				Assert.True(Button<FileSaveCommand>(s.Editor).Enabled);
				Edit(top, () => top.Value = "30px");
				Assert.Equal("30px", Attr(s, "Top"));
				Tool<EditUndoCommand>(s);
				Assert.Equal("21px", top.Value.ToString());
				Tool<EditRedoCommand>(s);

				AnchorsControl anchors = Find<AnchorsControl>(page, "sync_attribute_Anchors");
				// y = Height - 4 at half the width aims at the control's bottom edge.
				int bottomArrow = ((anchors.Height - 4) << 16) | (anchors.Width / 2);
				Send(anchors, 0x0201, 1, bottomArrow);
				Send(anchors, 0x0202, 0, bottomArrow);
				string anchored = "Top,Bottom,Left,Width,Height";
				Assert.Equal(anchored, Attr(s, "Anchors"));

				CheckBox browserDefault = Find<CheckBox>(page, "sync_attribute_UseBrowserDefaultSize");
				// Using the browser default size disables Top and the group holding the other
				// fields.
				Edit(browserDefault, () => browserDefault.Checked = true);
				Assert.Equal("true", Attr(s, "UseBrowserDefaultSize"));
				Assert.False(top.Enabled || Find<Control>(page, "groupBox1").Enabled);

				Tool<FileSaveCommand>(s);
				// The three saved attributes are joined in the order listed, with the anchors in
				// the middle.
				Assert.Equal("30px " + anchored + " true", string.Join(" ", new[] { "Top", "Anchors", "UseBrowserDefaultSize" }.Select(s.Saved().GetAttribute)));
				s.Editor.Reopen(new Url(s.SkinPath));
				page = s.ShowPage<SizeDialogPage>("Size");
				Assert.Equal("30px", Find<CssNumericUpDown>(page, "sync_attribute_Top").Value.ToString());
				Assert.Equal(anchored, Find<AnchorsControl>(page, "sync_attribute_Anchors").Value);
				// The disabled state comes back from the saved UseBrowserDefaultSize attribute.
				Assert.False(Find<Control>(page, "groupBox1").Enabled);
			}
		}

		/// <summary>The fields start at their defaults; an edit that puts the page's own rectangle off the screen is clamped.</summary>
		[Fact]
		public void SizeFieldsShowDefaultsAndAreClampedToTheScreen()
		{
			// HTML5.skin sets no geometry, so the fields show their defaults.
			using (SampleSkin s = new SampleSkin("HTML5.skin"))
			{
				SizeDialogPage page = s.ShowPage<SizeDialogPage>("Size");
				Func<string, CssNumericUpDown> field = name => Find<CssNumericUpDown>(page, "sync_attribute_" + name);
				Assert.Equal("0px 0px 400px 400px 0px 0px", string.Join(" ", "Top Left Width Height Bottom Right".Split(' ').Select(n => field(n).Value)));
				Assert.Equal("px", field("Top").Controls.OfType<ComboBox>().First().Text);

				// Clamping uses the screen's full bounds, not its working area, and the page's own
				// desktop rectangle.
				Rectangle screen = Screen.FromControl(page).Bounds, own = page.DesktopBounds;
				string size = screen.Width + "px " + screen.Height + "px";
				Action<string, int, string> check = (name, value, expected) =>
				{
					Edit(field(name), () => field(name).Value = value + "px");
					Assert.Equal(expected, Geometry(s));
				};
				// A Width of 9999 is cut to the screen width; the other five attributes stay
				// unset, hence the blank slots.
				check("Width", 9999, "  " + screen.Width + "px   ");
				check("Height", 9999, "  " + size + "  ");
				// A Left of -50 is raised to screen.X.
				check("Left", -50, " " + screen.X + "px " + size + "  ");
				// Top is clamped to screen.Bottom minus the page's own height, not the stored
				// Height: on a 1920x1080 screen at 0,0 with a 600-pixel-high page, 9000 becomes
				// 480px.
				check("Top", 9000, (screen.Bottom - own.Height) + "px " + screen.X + "px " + size + "  ");
				// A Bottom of 9000 is stored as 0px and moves Top back to screen.Y.
				check("Bottom", 9000, screen.Y + "px " + screen.X + "px " + size + " 0px ");
				// A Left of 9000 becomes screen.Right minus the page's own width.
				check("Left", 9000, screen.Y + "px " + (screen.Right - own.Width) + "px " + size + " 0px ");
				// A Right of 9000 is stored as 0px and moves Left back to screen.X.
				check("Right", 9000, screen.Y + "px " + screen.X + "px " + size + " 0px 0px");
			}
		}

		[Fact]
		public void PreviewFullSizeOpensAtTheAnchoredRectangleAndOkStoresOneStep()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				SizeDialogPage page = s.ShowPage<SizeDialogPage>("Size");
				Rectangle area = Screen.FromControl(page).WorkingArea, opened = Rectangle.Empty;
				// Baseline history length, so the OK run can be shown to add exactly one step.
				int steps = s.Editor.OperationManager.UndoableOperations.Count();
				// Cancel runs first and OK second; each time the handler records where the dialog
				// opened, then moves it to 700x500 at 20,20 inside the working area.
				foreach (string button in new[] { "mCancel", "mOK" })
				{
					WhenShown<PreviewSizeDialog>(f =>
					{
						opened = f.DesktopBounds;
						f.DesktopBounds = new Rectangle(area.X + 20, area.Y + 20, 700, 500);
						Find<Button>(f, button).PerformClick();
					});
					Find<Button>(page, "mLivePreview").PerformClick();
					Check();
					// Both runs open at the same 800x600 rectangle, so Cancel stored nothing.
					Assert.Equal(new Rectangle(area.X + 20, area.Y + 20, 800, 600), opened);
				}
				// Bottom = area.Height - 20 - 500 and Right = area.Width - 20 - 700; for a
				// 1920x1040 working area at 0,0 that is 520px and 1200px.
				Assert.Equal((area.Y + 20) + "px " + (area.X + 20) + "px 700px 500px " + (area.Height - 520) + "px " + (area.Width - 720) + "px", Geometry(s));
				// All six values are stored as a single undoable operation.
				Assert.Equal(steps + 1, s.Editor.OperationManager.UndoableOperations.Count());
				Tool<EditUndoCommand>(s);
				// Undo restores the earlier four values, with Bottom and Right unset again.
				Assert.Equal("20px 20px 800px 600px  ", Geometry(s));
			}
		}

		[Fact]
		public void PreviewWindowAndItsFieldsFollowEachOther()
		{
			// The dialog is created on its own, outside the editor.
			using (PreviewSizeDialog d = new PreviewSizeDialog())
			{
				Rectangle area = Screen.PrimaryScreen.WorkingArea;
				d.DesktopBounds = new Rectangle(area.X + 100, area.Y + 50, 640, 480);
				d.Show();
				// Lets the shown window finish its pending messages before it is moved.
				WinApp.DoEvents();
				Func<string> fields = () => string.Join(" ", d.TopValue, d.LeftValue, d.WidthValue, d.HeightValue, d.BottomValue, d.RightValue);
				d.DesktopBounds = new Rectangle(area.X + 200, area.Y + 100, 500, 400);
				// Moving the window updates the fields: Bottom = area.Height - 100 - 400 and Right
				// = area.Width - 200 - 500.
				Assert.Equal((area.Y + 100) + "px " + (area.X + 200) + "px 500px 400px " + (area.Height - 500) + "px " + (area.Width - 700) + "px", fields());

				Action<string, int> type = (name, value) => { CssNumericUpDown c = Find<CssNumericUpDown>(d, name); Edit(c, () => c.Value = value + "px"); };
				// A Right of 10 moves the window so its right edge sits 10 pixels inside the
				// working area, keeping its size.
				type("mRight", 10);
				Assert.Equal(new Rectangle(area.Right - 510, area.Y + 100, 500, 400), d.DesktopBounds);
				// A Top of 9000 is clamped so the 400-pixel window ends at area.Bottom.
				type("mTop", 9000);
				Assert.Equal(new Rectangle(area.Right - 510, area.Bottom - 400, 500, 400), d.DesktopBounds);
				// A negative Top is raised to area.Y.
				type("mTop", -20);
				Assert.Equal(new Rectangle(area.Right - 510, area.Y, 500, 400), d.DesktopBounds);
				// A Height of 9999 is cut to the working area's height.
				type("mHeight", 9999);
				Assert.Equal(new Rectangle(area.Right - 510, area.Y, 500, area.Height), d.DesktopBounds);
				// After the clamps the fields read Bottom 0px and Right 10px.
				Assert.Equal(area.Y + "px " + (area.Right - 510) + "px 500px " + area.Height + "px 0px 10px", fields());
			}
		}

		[Fact]
		public void AboutImageIsChosenStoredShownAndReset()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				AboutDialogPage page = s.ShowPage<AboutDialogPage>("About");
				CheckBox enable = Find<CheckBox>(page, "sync_attribute_EnableAboutBox");
				Button browse = Find<Button>(page, "button1");
				// Unchecking stores "false" and disables the browse button and the image panel.
				Edit(enable, () => enable.Checked = false);
				Assert.Equal("false", Attr(s, "EnableAboutBox"));
				Assert.False(browse.Enabled || Find<Control>(page, "mImagePanel").Enabled);
				Edit(enable, () => enable.Checked = true);
				Assert.True(browse.Enabled);

				// A 30x20 PNG is written to the project folder for the file dialog to pick.
				string file = Path.Combine(s.ProjectFolder, "about.png");
				using (Bitmap image = new Bitmap(30, 20))
					image.Save(file, ImageFormat.Png);
				// The dialog opens in the skin's folder, which has no image: Mono's file view makes thumbnails
				// in a thread that an early Open waits for forever.
				Dialog.StoreNamedFileDialog(new OpenFileDialog() { FileName = s.SkinPath }, "AboutBoxImage");
				// Fills the combo aligned with the "File name:" label with the image path and
				// clicks Open.
				WhenShown<Form>(f => f.Text == "Open", f =>
				{
					Label name = f.Controls.OfType<Label>().First(l => l.Text == "File name:");
					f.Controls.OfType<ComboBox>().First(c => c.Top == name.Top).Text = file;
					f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				});
				browse.PerformClick();
				Check();
				// The image is stored as base64 in WebHelpOptions/AboutBox and is decoded to check
				// its size.
				string stored = s.Editor.Document.DocumentElement.SelectSingleNode("WebHelpOptions/AboutBox").InnerText;
				using (Image image = Image.FromStream(new MemoryStream(Convert.FromBase64String(stored))))
					Assert.Equal(new Size(30, 20), image.Size);

				Tool<FileSaveCommand>(s);
				s.Editor.Reopen(new Url(s.SkinPath));
				page = s.ShowPage<AboutDialogPage>("About");
				PictureBox preview = Find<PictureBox>(page, "mImage");
				// After a save and reopen, the preview shows the stored image.
				Assert.Equal(new Size(30, 20), preview.Image.Size);
				// The page saves the stored image as it is, and nothing after a reset.
				PropertyBag saved = new PropertyBag(DialogPropertyPath.Delimiter);
				page.SaveToPropertyBag(saved);
				Assert.Equal(stored, saved["innerText_WebHelpOptions_AboutBox"]);
				// This button clears the AboutBox text here.
				Find<Button>(page, "mChooseTouchIcon").PerformClick();
				Assert.Equal("", s.Editor.Document.DocumentElement.SelectSingleNode("WebHelpOptions/AboutBox").InnerText);
				page.SaveToPropertyBag(saved);
				Assert.Null(saved["innerText_WebHelpOptions_AboutBox"]);
				// With no stored image, the preview falls back to a 200x150 image.
				Assert.Equal(new Size(200, 150), preview.Image.Size);
				Tool<EditUndoCommand>(s);
				// Undo brings back the 30x20 image in the preview.
				Assert.Equal(new Size(30, 20), preview.Image.Size);
			}
		}
	}
}
