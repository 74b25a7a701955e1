/*
 * Tests PropertiesEditor on a small skin file: saving, undo and redo of a property change along
 * with the Modified count, reading and writing properties by path, and the update pass that sets
 * toolbar buttons from command handlers. CommandEditor adds two commands to the toolbar and
 * answers only one of them, using fields the test sets. OpenSkin writes the XML to Test.skin in a
 * new random folder, which each test deletes after closing the editor.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using Xunit;
using static TELTATRO.Tests.UI;

namespace TELTATRO.Tests
{
	public class EditorTests
	{
		private const string Skin = "<CatapultSkin Title=\"Old\"><WebHelpOptions NavigationPaneWidth=\"300\" /><Toolbar Buttons=\"Print|Home\" /></CatapultSkin>";

		public class CommandEditor : PropertiesEditor
		{
			/// <summary>
			/// Allow, Show and Check feed the update pass, and Runs counts how many times the
			/// command actually runs.
			/// </summary>
			public bool Allow, Show, Check;
			public int Runs;

			protected override void BuildStandardToolStripItems(ToolStrip strip)
			{
				base.BuildStandardToolStripItems(strip);
				new ToggleHighlightElementCommand().AddTo(this, strip);
				new EditNewStyleCommand().AddTo(this, strip);
			}

			public override bool OnCommand(CommandContext cc)
			{
				// Every command other than the highlight toggle goes to the base handler.
				if (!(cc.Command is ToggleHighlightElementCommand))
					return base.OnCommand(cc);
				// In the update pass the button's state is set from the fields; outside it the
				// command is run.
				if (cc.InUpdate)
				{
					cc.Enabled = Allow;
					cc.Visible = Show;
					cc.Checked = Check;
				}
				else
					Runs++;
				return true;
			}
		}

		private static CommandEditor OpenSkin(string xml, out string path)
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			path = Path.Combine(folder, "Test.skin");
			File.WriteAllText(path, xml);
			CommandEditor editor = new CommandEditor();
			editor.Init();
			editor.Open(new Url(path));
			return editor;
		}

		[Fact]
		public void OpenThenSaveRoundTripsTheDocument()
		{
			string path;
			CommandEditor editor = OpenSkin(Skin, out path);
			Assert.Equal("Old", editor.Document.DocumentElement.GetAttribute("Title"));
			// A freshly opened file counts as unmodified, so Save is disabled.
			Assert.Equal(0, editor.Modified);
			Assert.False(Button<FileSaveCommand>(editor).Enabled);

			editor.Document.DocumentElement.SetAttribute("Title", "New");
			// The document is changed directly, so the test sets Modified itself and calls
			// UpdateUI to refresh the Save button.
			editor.Modified = 1;
			editor.UpdateUI();
			Assert.True(Button<FileSaveCommand>(editor).Enabled);
			Button<FileSaveCommand>(editor).PerformClick();

			Assert.Equal(0, editor.Modified);
			Assert.False(Button<FileSaveCommand>(editor).Enabled);
			XmlDocument saved = new XmlDocument();
			saved.Load(path);
			XmlDocument expected = new XmlDocument();
			expected.LoadXml(Skin.Replace("\"Old\"", "\"New\""));
			// Comparing the root's OuterXml checks the saved file against the original text with
			// only Title changed.
			Assert.Equal(expected.DocumentElement.OuterXml, saved.DocumentElement.OuterXml);
			editor.Close();
			Directory.Delete(Path.GetDirectoryName(path), true);
		}

		[Fact]
		public void PropertyChangeIsUndoneAndRedoneAndModifiedFollows()
		{
			string path;
			CommandEditor editor = OpenSkin(Skin, out path);
			PropertyBag newBag = new PropertyBag(DialogPropertyPath.Delimiter);
			newBag["attribute_Title"] = "New";
			// A null in the new bag removes the Buttons attribute, and the old bag holds what undo
			// puts back.
			newBag["attribute_Toolbar_Buttons"] = null;
			PropertyBag oldBag = new PropertyBag(DialogPropertyPath.Delimiter);
			oldBag["attribute_Title"] = "Old";
			oldBag["attribute_Toolbar_Buttons"] = "Print|Home";
			Operation op = editor.StartOperation("Change");
			op.AddChange(new PropertyChange(editor, newBag, oldBag));
			op.Run();

			XmlElement root = editor.Document.DocumentElement;
			Assert.Equal("New", root.GetAttribute("Title"));
			Assert.False(((XmlElement)root["Toolbar"]).HasAttribute("Buttons"));
			// The dialog's own property bag follows the document.
			Assert.Equal("New", editor.PropertiesDialog.PropertyBag["attribute_Title"]);
			Assert.Equal(1, editor.Modified);
			Assert.True(Button<EditUndoCommand>(editor).Enabled);
			Assert.False(Button<EditRedoCommand>(editor).Enabled);

			Button<EditUndoCommand>(editor).PerformClick();
			Assert.Equal("Old", root.GetAttribute("Title"));
			Assert.Equal("Print|Home", root["Toolbar"].GetAttribute("Buttons"));
			Assert.Equal("Old", editor.PropertiesDialog.PropertyBag["attribute_Title"]);
			// Undo brings Modified back to 0, and Redo below raises it to 1 again.
			Assert.Equal(0, editor.Modified);
			Assert.True(Button<EditRedoCommand>(editor).Enabled);

			Button<EditRedoCommand>(editor).PerformClick();
			Assert.Equal("New", root.GetAttribute("Title"));
			Assert.Equal(1, editor.Modified);
			// Redo reuses the same operation rather than adding a second one.
			Assert.Same(op, editor.OperationManager.UndoableOperations.Single());
			editor.Close();
			Directory.Delete(Path.GetDirectoryName(path), true);
		}

		[Fact]
		public void PropertiesAreReadAndWrittenByPath()
		{
			string path;
			CommandEditor editor = OpenSkin(Skin, out path);
			XmlElement root = editor.Document.DocumentElement;

			// A root attribute: booleans and lists are stored as text; a value the file lacks reads null
			// through the lazy bag, and the base default is the control's default.
			Assert.Null(editor.PropertiesDialog.PropertyBag["attribute_EnableAboutBox"]);
			Assert.Equal(true, editor.GetDefaultValue(new DialogPropertyPath("attribute_EnableAboutBox"), true));
			editor.SetProperty(new PropertyPath("attribute", "EnableAboutBox"), true);
			editor.SetProperty(new PropertyPath("attribute", "Tabs"), new StringList("TOC|Index", '|', false));
			// Setting Title to null removes the attribute from the root.
			editor.SetProperty(new PropertyPath("attribute", "Title"), null);
			Assert.Equal("true", root.GetAttribute("EnableAboutBox"));
			Assert.Equal("TOC|Index", editor.GetProperty(new PropertyPath("attribute", "Tabs")));
			Assert.False(root.HasAttribute("Title"));
			Assert.Equal("true", new LazyPropertyBag(editor, DialogPropertyPath.Delimiter)["attribute_EnableAboutBox"]);

			// A nested attribute: an existing element is read, a missing one is created when written,
			// and removing from a missing element creates nothing.
			Assert.Equal("300", editor.GetProperty(new DialogPropertyPath("attribute_WebHelpOptions_NavigationPaneWidth")));
			// An enum value is stored by its name, and both MicroContentOptions and Proxy are
			// created on the way.
			editor.SetProperty(new PropertyPath("attribute", "MicroContentOptions", "Proxy", "ViewMode"), FileSetAction.Rename);
			Assert.Equal("Rename", root["MicroContentOptions"]["Proxy"].GetAttribute("ViewMode"));
			editor.SetProperty(new PropertyPath("attribute", "Missing", "Name"), null);
			Assert.Null(root["Missing"]);

			// Inner text: written, read back, and null leaves the element without text.
			Assert.Null(editor.GetProperty(new PropertyPath("innerText", "About", "Text")));
			// A decimal is stored as "12.5", and the About element and its Text child are created
			// for it.
			editor.SetProperty(new PropertyPath("innerText", "About", "Text"), 12.5m);
			Assert.Equal("12.5", root["About"]["Text"].InnerText);
			Assert.Equal("12.5", editor.GetProperty(new PropertyPath("innerText", "About", "Text")));
			editor.SetProperty(new PropertyPath("innerText", "About", "Text"), null);
			Assert.Null(editor.GetProperty(new PropertyPath("innerText", "About", "Text")));
			Assert.NotNull(root["About"]["Text"]);
			editor.Close();
			Directory.Delete(Path.GetDirectoryName(path), true);
		}

		[Fact]
		public void UpdatePassSetsTheButtonStateAndClickRunsTheCommand()
		{
			string path;
			CommandEditor editor = OpenSkin(Skin, out path);
			ToolStripButton toggle = Button<ToggleHighlightElementCommand>(editor);
			// The fields start false, so the first update pass leaves the button disabled and
			// hidden.
			Assert.False(toggle.Enabled);
			Assert.False(toggle.Available);

			editor.Allow = editor.Show = editor.Check = true;
			editor.UpdateUI();
			Assert.True(toggle.Enabled);
			Assert.True(toggle.Available);
			Assert.True(toggle.Checked);
			// A command no handler takes stays disabled.
			Assert.False(Button<EditNewStyleCommand>(editor).Enabled);

			// A click runs the command once through OnCommand.
			toggle.PerformClick();
			Assert.Equal(1, editor.Runs);

			editor.Check = false;
			editor.Allow = false;
			editor.UpdateUI();
			Assert.False(toggle.Checked);
			Assert.False(toggle.Enabled);
			bool handled = false;
			// After the update with Allow false, TryInvoke returns false and the command does not
			// run, so Runs stays 1.
			Assert.False(CommandRouter.TryInvoke(editor, null, new ToggleHighlightElementCommand(), null, ref handled));
			Assert.Equal(1, editor.Runs);
			editor.Close();
			Directory.Delete(Path.GetDirectoryName(path), true);
		}
	}
}
