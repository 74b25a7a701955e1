using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A grid with typed-key search, right-click selection, standard columns and column widths kept in a
	/// Registry. The designer sets the other switches; these pages leave their features off.
	/// </summary>
	public class CustomDataGridView : DataGridViewEx
	{
		private Registry mSettings;

		public CustomDataGridView()
		{
			KeySearchColumnIndex = -1;
		}

		public bool AutoCommitCheckBoxes { get; set; }
		public bool AutoPatchHeaderCellsWithNonBreakingSpaces { get; set; }
		/// <summary>Keeps column widths in the Registry given to LoadSettings.</summary>
		public bool AutoSaveSettings { get; set; }
		public bool AutoSelectOnRightClick { get; set; }
		public Color BorderColor { get; set; }
		public bool DisplayRowIndeces { get; set; }
		public bool HandleClipboardCommands { get; set; }
		public int InLoadValue { get; set; }
		/// <summary>Typed letters select the next row whose cell in this column starts with them; -1 is off.</summary>
		public int KeySearchColumnIndex { get; set; }
		public string Language { get; set; }
		/// <summary>The name of the column that Dialog.GetList reads; null is the first.</summary>
		public string ListValueColumn { get; set; }
		public bool RemoveRowsOnDelete { get; set; }
		public bool RemoveSelectedRowsOnDelete { get; set; }
		public StringFormat RowIndexFormat { get; set; }
		public int RowIndexFormatRightMargin { get; set; }
		public bool SaveColumnOrder { get; set; }
		public bool SaveUniqueColumnOrder { get; set; }
		public bool ShowColumnHeaderContextMenu { get; set; }
		public bool SupportsFind { get; set; }
		public bool SupportsReplace { get; set; }
		public bool SyncXml { get; set; }
		public bool SyncXmlFromChildValues { get; set; }
		public string SyncXmlChild { get; set; }
		public string SyncXmlRoot { get; set; }
		public bool UpdateSelectedCheckBoxesInBulk { get; set; }
		public bool WithinInit { get; set; }

		public IEnumerable<DataGridViewRow> SelectedRowsSorted
		{
			get { return SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList(); }
		}

		public IEnumerable<DataGridViewRow> SelectedRowsSortedReverse
		{
			get { return SelectedRows.Cast<DataGridViewRow>().OrderByDescending(r => r.Index).ToList(); }
		}

		public void AddStandardFileIconColumn(string name, string headerText)
		{
			DataGridViewColumn column = new DataGridViewColumn(new DataGridViewFileIconCell());
			column.Name = name;
			column.HeaderText = headerText;
			column.Width = 22;
			column.Resizable = DataGridViewTriState.False;
			Columns.Add(column);
		}

		/// <summary>A text column; a null width sizes it to its cells.</summary>
		public void AddStandardTextColumn(string name, string headerText, bool readOnly, int? width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = name;
			column.HeaderText = headerText;
			column.ReadOnly = readOnly;
			if (width.HasValue)
				column.Width = width.Value;
			else
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			Columns.Add(column);
		}

		/// <summary>An empty column that takes the width left over.</summary>
		public void AddFillerColumn()
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = "";
			column.ReadOnly = true;
			column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Columns.Add(column);
		}

		/// <summary>Restores the column widths kept under key; with AutoSaveSettings, later changes are kept there.</summary>
		public void LoadSettings(Registry registry, string key)
		{
			mSettings = new Registry(registry, key);
			foreach (DataGridViewColumn column in Columns)
				if (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.NotSet && column.Name.Length > 0)
					column.Width = mSettings.GetInt(column.Name + "/Width", column.Width);
		}

		public void TrySetFirstDisplayedScrollingRowIndex(int index)
		{
			if (index >= 0 && index < Rows.Count && Rows[index].Visible)
				FirstDisplayedScrollingRowIndex = index;
		}

		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnWidthChanged(e);
			if (AutoSaveSettings && mSettings != null && e.Column.Name.Length > 0)
				mSettings.Set(e.Column.Name + "/Width", e.Column.Width);
		}

		/// <summary>A column sized to its cells follows a value set later (Mono sizes it only when it is added).</summary>
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex].AutoSizeMode == DataGridViewAutoSizeColumnMode.AllCells)
				AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
		}

		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			if (AutoSelectOnRightClick && e.Button == MouseButtons.Right && e.RowIndex >= 0 && !Rows[e.RowIndex].Selected)
			{
				ClearSelection();
				Rows[e.RowIndex].Selected = true;
			}
			base.OnCellMouseDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (KeySearchColumnIndex < 0 || char.IsControl(e.KeyChar) || Rows.Count == 0)
				return;
			int start = CurrentRow == null ? 0 : CurrentRow.Index + 1;
			for (int i = 0; i < Rows.Count; i++)
			{
				DataGridViewRow row = Rows[(start + i) % Rows.Count];
				object value = row.Cells[KeySearchColumnIndex].Value;
				if (value != null && value.ToString().StartsWith(e.KeyChar.ToString(), StringComparison.CurrentCultureIgnoreCase))
				{
					ClearSelection();
					row.Selected = true;
					CurrentCell = row.Cells[KeySearchColumnIndex];
					e.Handled = true;
					return;
				}
			}
		}
	}
}
