/*
 * Tests the property pages of PropertiesEditor. Controls named "sync_attribute_" followed by an
 * element path and an attribute are bound to that attribute of the opened file: they are filled
 * when the page shows, and user edits write back through undoable operations. Each page test
 * writes a small XML file to a temporary file, adds a page to the editor's PropertiesDialog and
 * checks both the controls and the document. The remaining tests check what a sub-dialog saves to
 * a property bag, and the validation done on OK and Cancel.
 */
using System.ComponentModel;
using System.IO;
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
	public class DialogTests
	{
		/// <summary>A page with a bound control of each kind that no first-commit page without a project offers.</summary>
		private class KindsPage : Dialog
		{
			/// <summary>
			/// The part after "sync_attribute_" is the path: "Name" is the root's Name attribute,
			/// and "E_Width" below is the Width attribute of the child element E.
			/// </summary>
			public TextBox NameBox = new TextBox { Name = "sync_attribute_Name" };
			/// <summary>
			/// The Tag gives the text shown when the file has no such attribute, and that default
			/// is never written to the file, as the later null check shows.
			/// </summary>
			public TextBox Missing = new TextBox { Name = "sync_attribute_Missing", Tag = "props:default=dflt" };
			public CheckBox Flag = new CheckBox { Name = "sync_attribute_Flag" };
			public ComboBox Mode = new ComboBox { Name = "sync_attribute_Mode", DropDownStyle = ComboBoxStyle.DropDownList };
			public ComboBox First = new ComboBox { Name = "sync_attribute_First", DropDownStyle = ComboBoxStyle.DropDownList };
			public CheckedListBox List = new CheckedListBox { Name = "sync_attribute_List" };
			public NumericUpDown Count = new NumericUpDown { Name = "sync_attribute_Count" };
			public CssNumericUpDown WidthBox = new CssNumericUpDown(true) { Name = "sync_attribute_E_Width" };

			public KindsPage()
			{
				Panel panel = new Panel();
				panel.Controls.AddRange(new Control[] { NameBox, Missing, Flag, Mode, First, List, Count, WidthBox });
				Controls.Add(panel);
				foreach (string v in new[] { "A", "B", "C" })
				{
					// Mode gets each value with a label, so it shows "Label B" for the file's "b".
					// First gets bare values, and List gets lower-case ones.
					AddList(Mode, v, "Label " + v);
					AddList(First, v);
					AddList(List, v.ToLower());
				}
				// Flag is checked by default, which it shows both on load and after its first set
				// is undone.
				SetDefaultValue(Flag, true);
			}
		}

		/// <summary>
		/// Init is called before Open, which reads the XML from a fresh temporary file.
		/// </summary>
		private static PropertiesEditor Open(string xml)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, xml);
			PropertiesEditor editor = new PropertiesEditor();
			editor.Init();
			editor.Open(new Url(file));
			return editor;
		}

		private static string Xml(PropertiesEditor editor, params string[] path)
		{
			return editor.GetProperty(new PropertyPath(path));
		}

		[Fact]
		public void EachKindLoadsDefaultsAndWritesItsTextThroughAnOperation()
		{
			PropertiesEditor editor = Open("<Skin Name=\"a\" Mode=\"b\" List=\"a|c\" Count=\"7\"><E Width=\"12pt\"/></Skin>");
			KindsPage page = new KindsPage();
			editor.PropertiesDialog.AddPage(page);
			page.Show();
			// DoEvents processes the shown page's pending window messages before its controls are
			// checked.
			WinApp.DoEvents();

			Assert.Equal("a", page.NameBox.Text);
			Assert.Equal("Label B", page.Mode.Text);
			Assert.Equal(new[] { "a", "c" }, new[] { page.List.CheckedItems[0].ToString(), page.List.CheckedItems[1].ToString() });
			Assert.Equal(7, page.Count.Value);
			Assert.Equal("12pt", page.WidthBox.Value.ToString());
			Assert.Equal("dflt", page.Missing.Text);
			Assert.True(page.Flag.Checked);
			// First has no attribute in the file, so it shows its first item, A.
			Assert.Equal("A", page.First.Text);

			Edit(page.Mode, () => page.Mode.SelectedIndex = 2);
			Edit(page.List, () => page.List.SetItemChecked(1, true));
			Edit(page.Count, () => page.Count.Value = 9);
			Edit(page.Flag, () => page.Flag.Checked = false);
			Edit(page.WidthBox, () => page.WidthBox.Value = "20px");
			Edit(page.NameBox, () => page.NameBox.Text = "new");
			editor.EndEditing();

			// Index 2 of Mode is C, and checking item 1 of List adds b, giving "a|b|c" in list
			// order.
			Assert.Equal("C", Xml(editor, "attribute", "Mode"));
			Assert.Equal("a|b|c", Xml(editor, "attribute", "List"));
			Assert.Equal("9", Xml(editor, "attribute", "Count"));
			Assert.Equal("false", Xml(editor, "attribute", "Flag"));
			Assert.Equal("20px", Xml(editor, "attribute", "E", "Width"));
			Assert.Equal("new", Xml(editor, "attribute", "Name"));
			// Missing was never edited, so its Tag default was not written to the file.
			Assert.Null(Xml(editor, "attribute", "Missing"));

			// Undo restores the file and the control; undoing a first set removes the attribute and shows the default.
			editor.OperationManager.Undo();
			// The three undos take back the last three edits in reverse order: Name, then Width,
			// then Flag.
			editor.OperationManager.Undo();
			editor.OperationManager.Undo();
			Assert.Equal("a", page.NameBox.Text);
			Assert.Equal("12pt", Xml(editor, "attribute", "E", "Width"));
			Assert.Null(Xml(editor, "attribute", "Flag"));
			Assert.True(page.Flag.Checked);
			page.Close();
		}

		[Fact]
		public void RadioGroupsAndCheckBoxesBindAndCodeChangesRunNoOperation()
		{
			PropertiesEditor editor = Open("<Skin><Toc LinesBetweenItems=\"true\" Border=\"None\"/></Skin>");
			HtmlHelpTocOptionsDialog page = new HtmlHelpTocOptionsDialog();
			editor.PropertiesDialog.AddPage(page);
			page.Show();
			WinApp.DoEvents();
			// The controls are found by their binding names. In the Border group, radioButton1
			// stands for None and radioButton3 for Fixed3D.
			CheckBox lines = (CheckBox)page.Controls.Find("sync_attribute_Toc_LinesBetweenItems", true)[0];
			CheckBox root = (CheckBox)page.Controls.Find("sync_attribute_Toc_LinesFromRoot", true)[0];
			Control border = page.Controls.Find("sync_attribute_Toc_Border", true)[0];
			RadioButton none = (RadioButton)border.Controls.Find("radioButton1", false)[0];
			RadioButton fixed3D = (RadioButton)border.Controls.Find("radioButton3", false)[0];
			Assert.True(lines.Checked && !root.Checked && none.Checked);

			Edit(root, () => root.Checked = true);
			fixed3D.PerformClick();
			// This change is set in code rather than through Edit, so it runs no operation and the
			// file keeps "true".
			lines.Checked = false;
			Assert.Equal("true", Xml(editor, "attribute", "Toc", "LinesFromRoot"));
			Assert.Equal("Fixed3D", Xml(editor, "attribute", "Toc", "Border"));
			Assert.Equal("true", Xml(editor, "attribute", "Toc", "LinesBetweenItems"));

			// The single undo takes back the radio click, which was the last operation, and checks
			// the None button again.
			editor.OperationManager.Undo();
			Assert.True(none.Checked);
			Assert.Equal("None", Xml(editor, "attribute", "Toc", "Border"));
			page.Close();
		}

		[Fact]
		public void SubDialogSavesOnlyWhatChanged()
		{
			// The shared bag holds the values the dialog starts from.
			PropertyBag shared = new PropertyBag(DialogPropertyPath.Delimiter);
			shared["attribute_Toc_LinesBetweenItems"] = "true";
			HtmlHelpTocOptionsDialog dialog = new HtmlHelpTocOptionsDialog { PropertyBag = shared };
			dialog.Shown += delegate
			{
				((CheckBox)dialog.Controls.Find("sync_attribute_Toc_SingleClick", true)[0]).Checked = true;
				((Button)dialog.AcceptButton).PerformClick();
			};
			Assert.Equal(DialogResult.OK, dialog.Run(null));

			PropertyBag changes = new PropertyBag(DialogPropertyPath.Delimiter);
			// Only the one value changed in the dialog is written to the new bag, and the shared
			// bag is left without it.
			dialog.SaveToPropertyBag(changes);
			Assert.Equal(1, changes.Count);
			Assert.Equal("true", changes["attribute_Toc_SingleClick"]);
			Assert.Null(shared["attribute_Toc_SingleClick"]);
		}

		private class RefusingDialog : PreviewSizeDialog
		{
			public int Validations;

			protected override void OnValidateInput(CancelEventArgs e)
			{
				Validations++;
				// Only the first validation cancels, so the first OK is refused and the second is
				// accepted.
				e.Cancel = Validations == 1;
			}
		}

		[Fact]
		public void OkValidatesAndACancellingValidationKeepsTheDialogOpen()
		{
			RefusingDialog dialog = new RefusingDialog();
			bool openAfterRefusal = false;
			dialog.Shown += delegate
			{
				Button ok = (Button)dialog.AcceptButton;
				ok.PerformClick();
				// After the refusal the dialog is still shown and has no result.
				openAfterRefusal = dialog.Visible && dialog.DialogResult == DialogResult.None;
				ok.PerformClick();
			};
			Assert.Equal(DialogResult.OK, dialog.Run(null));
			Assert.True(openAfterRefusal);
			Assert.Equal(2, dialog.Validations);

			RefusingDialog cancelled = new RefusingDialog();
			// Cancel closes the dialog without validating and sets UserAborted.
			cancelled.Shown += delegate { ((Button)cancelled.CancelButton).PerformClick(); };
			Assert.Equal(DialogResult.Cancel, cancelled.Run(null));
			Assert.True(cancelled.UserAborted);
			Assert.Equal(0, cancelled.Validations);
		}
	}
}
