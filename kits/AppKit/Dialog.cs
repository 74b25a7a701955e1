using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.ControlsKit;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A form that edits properties: a page of the properties dialog or a modal dialog run with Run.
	/// A control named sync_&lt;p1&gt;_&lt;p2&gt;... at any depth is bound to the bag key p1_p2... (GetSyncName):
	/// the first init loads it from RootDialog.PropertyBag, a user change runs an undoable operation on the
	/// editor, and OnSetPath shows the values that operations, undo and redo set.
	/// </summary>
	public class Dialog : Form, ICSHSupplier
	{
		private const string SyncPrefix = "sync_";
		private const string DefaultTag = "props:default=";

		private Dialog mParentDialog;
		private List<Dialog> mPages = new List<Dialog>();
		private PropertyBag mPropertyBag;
		private bool mLocalized;
		private int mLoading;
		private int mUpdateUISuspended;
		private ToolTip mToolTip;
		private Registry mRegistry;
		private object mElement;
		private Dictionary<Control, object> mDefaults = new Dictionary<Control, object>();
		/// <summary>Per bag key, the text the bound control showed when it was last loaded or stored.</summary>
		private Dictionary<string, string> mShown = new Dictionary<string, string>();

		/// <summary>The dialog that holds this page; setting it lists the page for SetPath.</summary>
		public Dialog ParentDialog
		{
			get { return mParentDialog; }
			set
			{
				if (mParentDialog != null)
					mParentDialog.mPages.Remove(this);
				mParentDialog = value;
				if (value != null)
					value.mPages.Add(this);
			}
		}

		public Dialog RootDialog
		{
			get { return mParentDialog == null ? this : mParentDialog.RootDialog; }
		}

		/// <summary>
		/// The values the bound controls show; pages use RootDialog.PropertyBag. A new bag (the editor's, after it
		/// renamed links) is shown at once on the pages that have loaded.
		/// </summary>
		public PropertyBag PropertyBag
		{
			get
			{
				if (mPropertyBag == null)
					mPropertyBag = new PropertyBag(DialogPropertyPath.Delimiter);
				return mPropertyBag;
			}
			set
			{
				mPropertyBag = value;
				foreach (Dialog page in mPages.Where(p => p.HasInit))
				{
					page.mLoading++;
					page.LoadFromPropertyBag(value);
					page.mLoading--;
					page.UpdateUI(null);
				}
			}
		}

		/// <summary>The editor that starts the operations; set on the root dialog, null for a dialog run alone.</summary>
		public IOperationOriginator OperationOriginator { get; set; }

		public Editor FindCallerEditor()
		{
			return RootDialog.OperationOriginator as Editor;
		}

		/// <summary>Set when the page only shows a preview: no lists or images are loaded and no edits run.</summary>
		public bool PreviewMode { get; set; }

		public bool HasInit { get; private set; }

		/// <summary>True once the user has cancelled the dialog.</summary>
		public bool UserAborted { get; private set; }

		public string HelpSystemCSHID { get; set; }

		public Registry Registry
		{
			get
			{
				if (mRegistry == null)
					mRegistry = new Registry(null, "Dialogs/" + GetType().Name);
				return mRegistry;
			}
		}

		/// <summary>
		/// The page body when it is not made of designer controls. A WinForms control fills the page;
		/// other views (WPF) are kept but not shown, as WPF is not hosted here.
		/// </summary>
		public object Element
		{
			get { return mElement; }
			set
			{
				mElement = value;
				Control c = value as Control;
				if (c != null)
				{
					c.Dock = DockStyle.Fill;
					Controls.Add(c);
				}
			}
		}

		#region Overridables

		public virtual void InitLocalizedStrings()
		{
			mLocalized = true;
		}

		/// <summary>Runs InitLocalizedStrings unless it has run.</summary>
		public void AssureLocalizedStrings()
		{
			if (!mLocalized)
			{
				mLocalized = true;
				InitLocalizedStrings();
			}
		}

		/// <summary>A fresh path for a sync_ control, or null for any other control.</summary>
		public virtual DialogPropertyPath GetSyncName(Control c)
		{
			if (c == null || c.Name == null || !c.Name.StartsWith(SyncPrefix))
				return null;
			return new DialogPropertyPath(c.Name.Substring(SyncPrefix.Length));
		}

		/// <summary>
		/// What a bound control shows when its property is not set: the editor's default for the path, given
		/// SetDefaultValue, a "props:default=" Tag, or the first item of a drop-down list.
		/// </summary>
		public virtual object GetDefaultValue(Control c)
		{
			object def;
			if (!mDefaults.TryGetValue(c, out def))
			{
				string tag = c.Tag as string;
				ComboBox combo = c as ComboBox;
				if (tag != null && tag.StartsWith(DefaultTag))
					def = tag.Substring(DefaultTag.Length);
				else if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList && combo.Items.Count > 0)
					def = combo.Items[0];
			}
			PropertiesEditor editor = FindCallerEditor() as PropertiesEditor;
			DialogPropertyPath path = GetSyncName(c);
			return editor != null && path != null ? editor.GetDefaultValue(path, def) : def;
		}

		/// <summary>Writes each bound value that differs from what was loaded, so an unchanged dialog adds nothing.</summary>
		public virtual void SaveToPropertyBag(PropertyBag bag)
		{
			foreach (Control c in SyncControls(this))
			{
				DialogPropertyPath path = GetSyncName(c);
				string text = GetControlString(c);
				string shown;
				if (!mShown.TryGetValue(path.ToString(), out shown) || shown != text)
					bag[path.ToString(bag.Delimiter)] = text;
			}
		}

		public virtual IResponder GetFirstResponder()
		{
			return ActiveControl as IResponder;
		}

		public virtual void SelectPrimary()
		{
			SelectNextControl(null, true, true, true, false);
		}

		/// <summary>
		/// Once, before the dialog is first shown. When it returns, the bound controls are loaded from the bag and
		/// the UI is updated: pages fill their lists and grids here, before or after calling the base.
		/// </summary>
		protected virtual void OnDialogInit(EventArgs e)
		{
		}

		/// <summary>Each time the dialog is shown, after OnDialogVisible.</summary>
		protected virtual void OnDialogActivated(EventArgs e)
		{
		}

		protected virtual void OnDialogVisible(EventArgs e)
		{
		}

		protected virtual void OnAcceptInput(EventArgs e)
		{
		}

		protected virtual void OnValidateInput(CancelEventArgs e)
		{
		}

		protected virtual void OnUpdateUI(Control c)
		{
		}

		/// <summary>After any change of an input control's value, by the user or by code.</summary>
		protected virtual void OnValueChanged(Control c)
		{
		}

		protected virtual void OnSelectedIndexChanged(Control c)
		{
			OnValueChanged(c);
			UpdateUI(c);
		}

		/// <summary>A click on a button or a combo box; true when handled.</summary>
		protected virtual bool OnControlClicked(Control c)
		{
			return false;
		}

		/// <summary>
		/// A property was set by an operation, undo or redo: the base shows it on the bound control, without an
		/// operation.
		/// </summary>
		protected virtual void OnSetPath(PropertyPath path, object val)
		{
			foreach (Control c in SyncControls(this))
			{
				if (path.Equals(GetSyncName(c)))
				{
					LoadControl(c, val);
					UpdateUI(c);
				}
			}
		}

		protected virtual void LoadFromPropertyBag(PropertyBag bag)
		{
			foreach (Control c in SyncControls(this))
				LoadControl(c, bag[GetSyncName(c).ToString(bag.Delimiter)]);
		}

		/// <summary>Called for each control of the dialog when it is first set up.</summary>
		protected virtual void OnLoadInitialRegistryItems(Control c)
		{
		}

		/// <summary>Clean-up for pages whose designer file already declares Dispose(bool).</summary>
		protected virtual void DisposeDialog(bool disposing)
		{
		}

		protected override void Dispose(bool disposing)
		{
			DisposeDialog(disposing);
			if (disposing)
			{
				ParentDialog = null;
				if (mToolTip != null)
					mToolTip.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Showing

		/// <summary>Shows the dialog modally; OK validates and accepts, Cancel changes nothing.</summary>
		public DialogResult Run(IWin32Window owner)
		{
			AssureLocalizedStrings();
			return ShowDialog(owner);
		}

		/// <summary>
		/// Stores the value of path in the bag and shows it on this dialog and all its pages. Property
		/// changes call it on the root dialog.
		/// </summary>
		public void SetPath(PropertyPath path, object value)
		{
			PropertyBag[path.ToString(PropertyBag.Delimiter)] = value;
			NotifySetPath(path, value);
		}

		private void NotifySetPath(PropertyPath path, object value)
		{
			OnSetPath(path, value);
			foreach (Dialog page in mPages.ToList())
				page.NotifySetPath(path, value);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			AssureInit();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && !IsDisposed)
			{
				AssureInit();
				DialogShown();
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Cancel)
				UserAborted = true;
			base.OnFormClosing(e);
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			hevent.Handled = ShowHelpTopic(this, HelpSystemCSHID);
			base.OnHelpRequested(hevent);
		}

		/// <summary>What each showing of the dialog runs.</summary>
		internal void DialogShown()
		{
			OnDialogVisible(EventArgs.Empty);
			OnDialogActivated(EventArgs.Empty);
		}

		private void AssureInit()
		{
			if (HasInit)
				return;
			HasInit = true;
			AssureLocalizedStrings();
			Hook(this);
			// Changes made while the page sets itself up are not the user's and reach no OnValueChanged.
			mLoading++;
			OnDialogInit(EventArgs.Empty);
			LoadFromPropertyBag(RootDialog.PropertyBag);
			mLoading--;
			UpdateUI(null);
		}

		/// <summary>Runs OnValidateInput, as OK does before accepting; false when the dialog cancels.</summary>
		internal bool ValidateInput()
		{
			CancelEventArgs ce = new CancelEventArgs();
			OnValidateInput(ce);
			return !ce.Cancel;
		}

		/// <summary>Runs OnValidateInput without warning the user or moving the focus; false when the dialog would cancel.</summary>
		private bool ValidateQuietly()
		{
			UA.Quiet = true;
			try
			{
				return ValidateInput();
			}
			finally
			{
				UA.Quiet = false;
			}
		}

		private void Accept()
		{
			if (!ValidateInput())
			{
				DialogResult = DialogResult.None;
				return;
			}
			OnAcceptInput(EventArgs.Empty);
			DialogResult = DialogResult.OK;
			if (!Modal)
				Close();
		}

		/// <summary>Opens a help topic for a context-sensitive id ("CSH:" prefix allowed) through the editor's help viewer.</summary>
		internal static bool ShowHelpTopic(Control from, string id)
		{
			if (string.IsNullOrEmpty(id))
				return false;
			if (id.StartsWith("CSH:"))
				id = id.Substring(4);
			Control c = from;
			while (c != null && !(c is Dialog))
				c = c.Parent;
			Editor editor = c == null ? null : ((Dialog)c).FindCallerEditor();
			if (editor == null || editor.ParentEditor == null)
				return false;
			IUrl url = editor.ParentEditor.LookupCSHID(id);
			if (url == null)
				return false;
			Url topic = url.ToUrl();
			topic.OpenAs = "helptopic";
			editor.RootEditor.OpenContainedEditor(topic, true);
			return true;
		}

		#endregion

		#region Binding

		/// <summary>The sync_ controls at any depth; radio buttons count through their group.</summary>
		private IEnumerable<Control> SyncControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (GetSyncName(c) != null)
					yield return c;
				else if (IsContainer(c))
					foreach (Control child in SyncControls(c))
						yield return child;
			}
		}

		private static bool IsContainer(Control c)
		{
			return c is GroupBox || c is Panel || c is TabControl || c is SplitContainer;
		}

		private void Hook(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				OnLoadInitialRegistryItems(c);
				if (c is CheckBox || c is RadioButton)
				{
					c.Click += delegate { Commit(c is RadioButton ? c.Parent : c); };
					if (c is CheckBox)
						((CheckBox)c).CheckedChanged += delegate { Changed(c, c.Focused); };
					else
						((RadioButton)c).CheckedChanged += delegate { if (((RadioButton)c).Checked) Changed(c.Parent, c.Focused); };
				}
				else if (c is CheckedListBox)
				{
					((CheckedListBox)c).ItemCheck += delegate
					{
						// The new state is committed after the event.
						if (mLoading == 0)
						{
							bool user = c.Focused || Pressed(c);
							BeginInvoke((MethodInvoker)delegate { Changed(c, user); });
						}
					};
					((ListBox)c).SelectedIndexChanged += delegate { UpdateUI(c); };
				}
				else if (c is ComboBox)
				{
					ComboBox combo = (ComboBox)c;
					combo.SelectedIndexChanged += delegate { SelectedIndexChanged(combo); };
					combo.SelectionChangeCommitted += delegate { BeginInvoke((MethodInvoker)delegate { Commit(combo); }); };
					combo.TextChanged += delegate { if (combo.DropDownStyle != ComboBoxStyle.DropDownList) Changed(c, false); };
					combo.Click += delegate { OnControlClicked(combo); };
					HookCommitOnLeave(c);
				}
				else if (c is TextBoxBase)
				{
					c.TextChanged += delegate { Changed(c, false); };
					HookCommitOnLeave(c);
				}
				else if (c is NumericUpDown)
				{
					((NumericUpDown)c).ValueChanged += delegate { Changed(c, c.ContainsFocus || Pressed(c)); };
					HookCommitOnLeave(c);
				}
				else if (c is CssNumericUpDown)
				{
					((CssNumericUpDown)c).ValueChanged += delegate { Changed(c, c.ContainsFocus || Pressed(c)); };
					HookCommitOnLeave(c);
				}
				else if (c is AnchorsControl)
				{
					// It raises ValueChanged only for the user's clicks.
					((AnchorsControl)c).ValueChanged += delegate { Changed(c, true); };
				}
				else if (c is DataGridView)
				{
					((DataGridView)c).SelectionChanged += delegate { UpdateUI(c); };
				}
				else if (c is ButtonBase && !(c is QuickHelpButton))
				{
					c.Click += delegate { Clicked(c); };
				}
				else if (IsContainer(c))
				{
					Hook(c);
				}
			}
		}

		/// <summary>True while the user presses a part of c: a spin button holds the mouse capture, and under Mono it does not focus the box.</summary>
		private static bool Pressed(Control c)
		{
			return c.Capture || c.Controls.Cast<Control>().Any(Pressed);
		}

		private void HookCommitOnLeave(Control c)
		{
			c.Leave += delegate { Commit(c); };
			c.Validated += delegate { Commit(c); };
		}

		private void Clicked(Control c)
		{
			if (c == AcceptButton as Control)
				Accept();
			else
				OnControlClicked(c);
		}

		private void SelectedIndexChanged(ComboBox c)
		{
			if (mLoading > 0)
				return;
			if (c.ContainsFocus && c.DropDownStyle == ComboBoxStyle.DropDownList)
				Commit(c);
			OnSelectedIndexChanged(c);
		}

		private void Changed(Control c, bool user)
		{
			if (mLoading > 0)
				return;
			if (user)
				Commit(c);
			OnValueChanged(c);
			UpdateUI(c);
		}

		/// <summary>
		/// Stores a user's change of a bound control as an operation, when an editor takes it and the page would
		/// accept its input; a refused value is stored nothing, and leaving the page or OK warns of it.
		/// </summary>
		private void Commit(Control c)
		{
			DialogPropertyPath path = GetSyncName(c);
			if (mLoading == 0 && path != null && !PreviewMode && RootDialog.OperationOriginator != null && ValidateQuietly())
				RunOperation(c);
		}

		private void UpdateUI(Control c)
		{
			if (mUpdateUISuspended == 0)
				OnUpdateUI(c);
		}

		/// <summary>Shows a bag value, or the default for null, without starting an operation.</summary>
		private void LoadControl(Control c, object value)
		{
			mLoading++;
			try
			{
				SetControl(c, value ?? GetDefaultValue(c));
			}
			finally
			{
				mLoading--;
			}
			mShown[GetSyncName(c).ToString()] = GetControlString(c);
		}

		/// <summary>The text form of a value as the document keeps it: "true"/"false", invariant numbers, lists with '|'.</summary>
		private static string ToText(object value)
		{
			if (value == null || value is string)
				return (string)value;
			if (value is bool)
				return Value.GetStringValue((bool)value);
			if (value is DialogItem)
				return ToText(((DialogItem)value).Value);
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return value.ToString();
		}

		private static int IndexOfValue(IList<object> items, string text)
		{
			for (int i = 0; i < items.Count; i++)
				if (string.Equals(ToText(items[i]), text, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		/// <summary>The value of an input control: a check box's Checked, a drop-down list's item value, the checked values of a list, a radio group's Tag ("" when none is checked), a number, or the text.</summary>
		protected object GetControl(Control c)
		{
			if (c is CheckBox)
				return ((CheckBox)c).Checked;
			if (c is CheckedListBox)
			{
				StringList values = new StringList();
				values.AddRange(((CheckedListBox)c).CheckedItems.Cast<object>().Select(ToText));
				return values;
			}
			ComboBox combo = c as ComboBox;
			if (combo != null)
			{
				if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
					return combo.Text;
				DialogItem item = combo.SelectedItem as DialogItem;
				return item != null ? item.Value : combo.SelectedItem;
			}
			if (c is NumericUpDown)
				return ((NumericUpDown)c).Value;
			if (c is CssNumericUpDown)
				return ((CssNumericUpDown)c).Value;
			if (c is AnchorsControl)
				return ((AnchorsControl)c).Value;
			if (c is GroupBox || c is Panel)
			{
				RadioButton radio = c.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
				return radio == null ? "" : radio.Tag;
			}
			return c.Text;
		}

		protected string GetControlString(Control c)
		{
			return ToText(GetControl(c));
		}

		/// <summary>Shows value in the control and raises its change events, but stores nothing.</summary>
		protected void SetControl(Control c, object value)
		{
			string text = ToText(value);
			CheckedListBox list = c as CheckedListBox;
			ComboBox combo = c as ComboBox;
			if (c is CheckBox)
				((CheckBox)c).Checked = Value.GetBooleanValue(text, false);
			else if (list != null)
			{
				StringList values = new StringList(text, '|', false);
				for (int i = 0; i < list.Items.Count; i++)
					list.SetItemChecked(i, values.Contains(ToText(list.Items[i]), StringComparer.OrdinalIgnoreCase));
			}
			else if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
				combo.SelectedIndex = IndexOfValue(combo.Items.Cast<object>().ToList(), text);
			else if (c is NumericUpDown)
			{
				NumericUpDown number = (NumericUpDown)c;
				decimal d;
				if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
					d = number.Minimum;
				number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, d));
			}
			else if (c is CssNumericUpDown)
				((CssNumericUpDown)c).Value = value is DialogItem ? text : value;
			else if (c is AnchorsControl)
				((AnchorsControl)c).Value = text;
			else if (c is GroupBox || c is Panel)
			{
				List<RadioButton> radios = c.Controls.OfType<RadioButton>().ToList();
				int i = IndexOfValue(radios.Select(r => r.Tag).ToList(), text);
				for (int j = 0; j < radios.Count; j++)
					radios[j].Checked = j == i;
			}
			else
				c.Text = text ?? "";
		}

		protected void SetDefaultValue(Control c, object value)
		{
			mDefaults[c] = value;
		}

		protected string GetStringFromPropertyBag(string key, string defaultValue)
		{
			return ToText(RootDialog.PropertyBag[key]) ?? defaultValue;
		}

		protected string GetStringFromPropertyBag(PropertyPath path, string defaultValue)
		{
			return GetStringFromPropertyBag(path.ToString(RootDialog.PropertyBag.Delimiter), defaultValue);
		}

		#endregion

		#region Operations

		/// <summary>Stores the control's current value under its bound path as one undoable operation.</summary>
		protected bool RunOperation(Control c)
		{
			return RunOperation(c, GetControl(c));
		}

		/// <summary>
		/// Stores value under the control's bound path; false when it is what the control was loaded with or
		/// last stored, or what the bag holds.
		/// </summary>
		protected bool RunOperation(Control c, object value)
		{
			DialogPropertyPath path = GetSyncName(c);
			string text = ToText(value), shown;
			if (path == null || mShown.TryGetValue(path.ToString(), out shown) && shown == text)
				return false;
			mShown[path.ToString()] = text;
			return RunOperation(path.ToString(), value, "Set " + path[path.Count - 1]);
		}

		/// <summary>
		/// Sets the '_'-joined key to value (null clears it) as one undoable operation; false when the key holds
		/// value already: in the editor's open operation when that sets the key (the last value written wins), else in the bag.
		/// </summary>
		protected bool RunOperation(string key, object value, string operationName)
		{
			string text = ToText(value);
			PropertyBag root = RootDialog.PropertyBag;
			PropertyPath path = new DialogPropertyPath(key);
			object current = root[path.ToString(root.Delimiter)];
			PropertiesEditor editor = FindCallerEditor() as PropertiesEditor;
			Operation op = editor == null ? null : editor.OperationManager.CurrentOperation;
			if (op != null)
				foreach (PropertyBag queued in op.Changes.OfType<PropertyChange>().Select(change => change.PropertyBag))
					if (queued.ContainsKey(path.ToString(queued.Delimiter)))
						current = queued[path.ToString(queued.Delimiter)];
			if (text == ToText(current))
				return false;
			PropertyBag bag = new PropertyBag(DialogPropertyPath.Delimiter);
			bag[key] = text;
			return RunOperation(bag, operationName);
		}

		/// <summary>
		/// Sets every key of bag (joined with the bag's delimiter) as one operation on the editor, joining its
		/// open operation if there is one. Without an editor the values go straight to the root dialog.
		/// </summary>
		protected bool RunOperation(PropertyBag bag, string operationName)
		{
			Dialog root = RootDialog;
			PropertiesEditor editor = FindCallerEditor() as PropertiesEditor;
			if (editor == null)
			{
				foreach (string key in bag.Keys)
					root.SetPath(bag.GetPath(key), bag[key]);
				return true;
			}
			PropertyBag undo = new PropertyBag(bag.Delimiter);
			foreach (string key in bag.Keys)
				undo[key] = root.PropertyBag[bag.GetPath(key).ToString(root.PropertyBag.Delimiter)];
			PropertyChange change = new PropertyChange(editor, bag, undo);
			Operation op = editor.OperationManager.CurrentOperation;
			if (op != null)
			{
				op.AddChange(change);
				return true;
			}
			op = editor.StartOperation(operationName);
			op.AddChange(change);
			return op.TryRunWithUI();
		}

		#endregion

		#region Lists

		protected void ClearList(Control c)
		{
			if (c is ComboBox)
				((ComboBox)c).Items.Clear();
			else if (c is ListBox)
				((ListBox)c).Items.Clear();
			else if (c is DataGridView)
				((DataGridView)c).Rows.Clear();
		}

		protected void AddList(Control c, object value)
		{
			AddList(c, value, null);
		}

		/// <summary>Adds a DialogItem; the label defaults to the value's text.</summary>
		protected void AddList(Control c, object value, string label)
		{
			DialogItem item = new DialogItem(value, label ?? ToText(value));
			if (c is ComboBox)
				((ComboBox)c).Items.Add(item);
			else
				((ListBox)c).Items.Add(item);
		}

		/// <summary>Fills an editable combo box with the control's default value and the given items.</summary>
		protected void AddDefaultList(Control c, IEnumerable<string> items)
		{
			string def = ToText(GetDefaultValue(c));
			if (!string.IsNullOrEmpty(def))
				AddList(c, def);
			if (items != null)
				foreach (string item in items)
					AddList(c, item);
		}

		protected DataGridViewRow AddRow(DataGridView grid, params object[] cellValues)
		{
			return grid.Rows[grid.Rows.Add(cellValues)];
		}

		/// <summary>The values of the grid's list column (ListValueColumn, else the first) in display order.</summary>
		protected StringList GetList(DataGridView grid)
		{
			CustomDataGridView custom = grid as CustomDataGridView;
			int column = custom != null && custom.ListValueColumn != null ? grid.Columns[custom.ListValueColumn].Index : 0;
			StringList list = new StringList();
			foreach (DataGridViewRow row in grid.Rows)
				list.Add(ToText(row.Cells[column].Value));
			return list;
		}

		private static IList ItemsOf(Control list)
		{
			return list is ComboBox ? (IList)((ComboBox)list).Items : ((ListBox)list).Items;
		}

		protected DialogItem FindItem(Control list, object value)
		{
			IList items = ItemsOf(list);
			int i = IndexOfValue(items.Cast<object>().ToList(), ToText(value));
			return i < 0 ? null : items[i] as DialogItem;
		}

		protected void ResetItemLabels(Control list)
		{
			foreach (DialogItem item in ItemsOf(list).OfType<DialogItem>())
				item.Label = item.OriginalLabel;
		}

		#endregion

		#region UI helpers

		protected void SuspendUpdateUI()
		{
			mUpdateUISuspended++;
		}

		/// <summary>Ends one SuspendUpdateUI; the last one runs an update.</summary>
		protected void ResumeUpdateUI()
		{
			if (--mUpdateUISuspended == 0)
				OnUpdateUI(null);
		}

		protected bool UpdateUISuspended
		{
			get { return mUpdateUISuspended > 0; }
		}

		/// <summary>Refreshes the editor's own UI (its commands) after a change made in code.</summary>
		protected void OnMainUpdateUI(Control c)
		{
			Editor editor = FindCallerEditor();
			if (editor != null)
				editor.UpdateUI();
		}

		protected void ShowValidationError(Control c)
		{
			if (UA.Quiet)
				return;
			c.Focus();
			if (c is TextBoxBase)
				((TextBoxBase)c).SelectAll();
		}

		protected void SetToolTip(Control c, string text)
		{
			if (mToolTip == null)
				mToolTip = new ToolTip();
			mToolTip.SetToolTip(c, text);
		}

		/// <summary>Puts replacement where placeholder was, with its name, bounds, anchor, dock and tab index.</summary>
		protected void ReplaceControl(Control placeholder, Control replacement)
		{
			Control parent = placeholder.Parent;
			int index = parent.Controls.GetChildIndex(placeholder);
			replacement.Name = placeholder.Name;
			replacement.Bounds = placeholder.Bounds;
			replacement.Anchor = placeholder.Anchor;
			replacement.Dock = placeholder.Dock;
			replacement.TabIndex = placeholder.TabIndex;
			parent.Controls.Remove(placeholder);
			parent.Controls.Add(replacement);
			parent.Controls.SetChildIndex(replacement, index);
		}

		/// <summary>
		/// A small help button beside target, on side, in owner (target's parent when null). It is placed again
		/// each time owner lays out, so it stays beside a target that moved (groups shown or hidden later), and it
		/// is shown only while the target is.
		/// </summary>
		protected QuickHelpFlatButton CreateQuickHelpButton(Control target, AnchorStyles side, Control owner = null, int offset = 0)
		{
			QuickHelpFlatButton button = new QuickHelpFlatButton();
			Control parent = owner ?? target.Parent;
			LayoutEventHandler place = delegate
			{
				Rectangle r = target.Bounds;
				for (Control p = target.Parent; p != parent && p != null; p = p.Parent)
					r.Offset(p.Location);
				int x = side == AnchorStyles.Left ? r.Left - button.Width - offset : r.Right + offset;
				button.Location = new Point(x, r.Top + (r.Height - button.Height) / 2);
			};
			place(null, null);
			parent.Layout += place;
			EventHandler show = delegate { button.Visible = target.Visible; };
			for (Control p = target; p != parent && p != null; p = p.Parent)
				p.VisibleChanged += show;
			show(null, null);
			button.Anchor = AnchorStyles.Top | (side == AnchorStyles.Right && (target.Anchor & AnchorStyles.Right) != 0 ? AnchorStyles.Right : AnchorStyles.Left);
			parent.Controls.Add(button);
			button.BringToFront();
			return button;
		}

		#endregion

		#region Images and files

		/// <summary>Shows the image at source and returns it as base64 in format.</summary>
		protected string SetControlBitmap(PictureBox box, IUrl source, ImageFormat format)
		{
			using (Image image = Image.FromFile(source.ToFileSystemPath()))
				box.Image = new Bitmap(image);
			return GetControlBitmapString(box, format);
		}

		protected void SetControlBitmapString(PictureBox box, string base64)
		{
			using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64)))
			using (Image image = Image.FromStream(stream))
				box.Image = new Bitmap(image);
		}

		protected string GetControlBitmapString(PictureBox box, ImageFormat format)
		{
			if (box.Image == null)
				return null;
			using (MemoryStream stream = new MemoryStream())
			{
				box.Image.Save(stream, format);
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		private static Registry FileDialogs
		{
			get { return new Registry(null, "FileDialogs"); }
		}

		/// <summary>Opens the dialog in the folder and with the filter last used under name.</summary>
		public static void RestoreNamedFileDialog(FileDialog dlg, string name)
		{
			string folder = FileDialogs.GetString(name + "/Folder", null);
			if (folder != null && Directory.Exists(folder))
				dlg.InitialDirectory = folder;
			dlg.FilterIndex = FileDialogs.GetInt(name + "/FilterIndex", dlg.FilterIndex);
		}

		public static void StoreNamedFileDialog(FileDialog dlg, string name)
		{
			Registry registry = FileDialogs;
			if (!string.IsNullOrEmpty(dlg.FileName))
				registry.Set(name + "/Folder", Path.GetDirectoryName(dlg.FileName));
			registry.Set(name + "/FilterIndex", dlg.FilterIndex);
		}

		#endregion
	}
}
