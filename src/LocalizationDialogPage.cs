/*
 * Shows a skin's localizable style properties in an editable grid, one language at a time, and
 * turns each edited value into a change run through an operation on the calling skin editor. The
 * stylesheet for each language is loaded from the skin file on first use and kept in
 * LocalizationStylesheetMap. Switching back to a language reuses the document that already holds
 * its earlier edits. RefreshGrid rebuilds the rows from the current language's document. While it
 * does, it sets RefreshingGrid, so stringsGrid_CellValueChanged ignores those writes. A map entry
 * must exist before the first refresh, because RefreshGrid uses the current document without a
 * null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.XmlStylesKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.XmlStylesEditorKit;
using TELTATRO.CatapultProjectUserInterfaceKit;
using TELTATRO.XmlKit;
using TELTATRO.CatapultSkinEditorKit;

namespace TELTATRO.CatapultSkinEditorKit {

	public class LocalizationDialogPage : Dialog {

		private System.ComponentModel.IContainer components;
		private TELTATRO.ControlsKit.LanguageComboBox languageComboBox1;
		private System.Windows.Forms.Label label1;
		private DataGridView stringsGrid;
		private DataGridViewTextBoxColumn StyleName;
		private DataGridViewTextBoxColumn PropertyName;
		private DataGridViewTextBoxColumn Value;
		private Button mInsertVariableButton;

		/// <summary>
		/// The cast requires the page to be opened by a CatapultSkinEditor; any other caller editor
		/// throws InvalidCastException here.
		/// </summary>
		public CatapultProject Project { get {return ((CatapultSkinEditor) FindCallerEditor()).Project;} }

		public LocalizationDialogPage() {

			InitializeComponent();

			// The image list comes from a single resource bitmap, so index 0 selects its first
			// image.
			mInsertVariableButton.ImageList = ExternalImageManager.Shared.GetImageList(new Url("resources:Images/Commands/TextInsertVariableCommand.Image.bmp"));
			mInsertVariableButton.ImageIndex = 0;

			SetToolTip(mInsertVariableButton, S.Get(250, "Select Variable"));


			// The map must exist before OnDialogInit or the language handler reads it.
			LocalizationStylesheetMap = new Dictionary<string, XmlComputedStylesDocument>();

			// Handlers are attached after InitializeComponent, so the designer's own setup raises
			// no events into this code.
			stringsGrid.CellValueChanged += new DataGridViewCellEventHandler(stringsGrid_CellValueChanged);
			languageComboBox1.SelectedValueChanged += new EventHandler(languageComboBox1_SelectedValueChanged);

		}

		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();


			label1.Text = S.Get(134, "Language:");
			Text = S.Get(135, "UI Text");
			Value.HeaderText = S.Get(221, "Value");
			PropertyName.HeaderText = S.Get(220, "Property");
			StyleName.HeaderText = S.Get(219, "Name");


		}


		private CatapultSkinFile SkinFile { get { return ((CatapultSkinEditor) FindCallerEditor()).SkinFile;} }

		public Dictionary<string, XmlComputedStylesDocument> LocalizationStylesheetMap { get; set; }

		/// <summary>
		/// Returns String.Empty when nothing is selected, and that value is then used as a map key
		/// like any other.
		/// </summary>
		private string CurrentLanguage {
			get {
				DialogItem languageComboItem = (DialogItem) languageComboBox1.SelectedItem;
				if (languageComboItem == null) {
					return String.Empty;
				}

				return (string) languageComboItem.Value;
			}
		}

		/// <summary>
		/// Yields null until a stylesheet has been cached for the current language.
		/// </summary>
		private XmlComputedStylesDocument CurrentComputedDocument {
			get {
				if (LocalizationStylesheetMap.ContainsKey(CurrentLanguage)) {
					return LocalizationStylesheetMap[CurrentLanguage];
				}

				else {
					return null;
				}

			}
		}

		/// <summary>
		/// True only inside RefreshGrid, so the cell writes made by AddRow are not turned into
		/// editor changes.
		/// </summary>
		private bool RefreshingGrid { get; set; }


		/// <summary>
		/// On the first init no document is cached yet. The page selects the project's language, or
		/// "en-us" when it has none, and loads that language's stylesheet before building the grid.
		/// </summary>
		protected override void OnDialogInit(EventArgs e) {
			base.OnDialogInit(e);
			if (CurrentComputedDocument == null) {
				SetControl(languageComboBox1, Project.Language ?? "en-us");
				LocalizationStylesheetMap[CurrentLanguage] = SkinFile.GetLoadedStylesheetForLanguage(CurrentLanguage);
			}
			RefreshGrid();
		}

		/// <summary>
		/// The try/finally resets RefreshingGrid even if loading the items throws; otherwise every
		/// later edit would be silently ignored.
		/// </summary>
		private void RefreshGrid() {

			try {
				RefreshingGrid = true;
				stringsGrid.Rows.Clear();

				foreach (XmlStyleLocalizationItem item in CurrentComputedDocument.CollectLocalizationItems(CurrentLanguage, SkinFile.Stylesheet)) {

					AddRow(item);

				}

				// The sort runs once after all rows are added, so rows appear ordered by display
				// name rather than by item order.
				stringsGrid.Sort(stringsGrid.Columns["StyleName"], ListSortDirection.Ascending);

				
			}
			finally {
				RefreshingGrid = false;
				ActiveControl = stringsGrid;
			}

		}

		private void AddRow(XmlStyleLocalizationItem item) {
			int currentRow = stringsGrid.Rows.Add();
			DataGridViewRow rowObject = stringsGrid.Rows[currentRow];

			// The display name joins the titles: StyleTitle "Toolbar" with StyleClassTitle "Home"
			// gives "Toolbar.Home". A null class title adds nothing, giving "Toolbar".
			rowObject.Cells["StyleName"].Value = item.StyleTitle + (item.StyleClassTitle != null ? "." + item.StyleClassTitle : null);
			rowObject.Cells["PropertyName"].Value = item.PropertyName;
			rowObject.Cells["Value"].Value = item.Value;

			// The Tag keeps the style and class names rather than the titles, because the change
			// handler needs these to locate the style.
			rowObject.Tag = new XmlStyleSelector(item.StyleName, item.StyleClassName);

		}

		/// <summary>
		/// Each committed cell edit becomes its own editor operation. RowIndex -1 is the header
		/// row, which carries no data.
		/// </summary>
		private void stringsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {

			if (RefreshingGrid || e.RowIndex == -1)
				return;

			string propertyName = (string) stringsGrid["PropertyName", e.RowIndex].Value;
			string newValue = (string) stringsGrid["Value", e.RowIndex].Value;
			XmlStyleSelector stylePeeker = (XmlStyleSelector) stringsGrid.Rows[e.RowIndex].Tag;

			Editor editor = FindCallerEditor();

			var dialogOperation = editor.StartOperation(S.Get(108, "Set ") + propertyName);

			// The change targets the cached document of the language selected at edit time.
			SetPropertyXmlStylesEditorChange dialogChange = new SetPropertyXmlStylesEditorChange(CurrentComputedDocument, stylePeeker, propertyName, newValue);

			dialogOperation.AddChange(dialogChange);
			dialogOperation.Run();

			editor.ShowAsDirty();
			editor.UpdateUI();
		}

		/// <summary>
		/// Loads and caches a language's stylesheet only the first time it is chosen, then rebuilds
		/// the grid from it.
		/// </summary>
		private void languageComboBox1_SelectedValueChanged(object sender, EventArgs e) {

			if(! LocalizationStylesheetMap.ContainsKey(CurrentLanguage)) {
				LocalizationStylesheetMap[CurrentLanguage] = SkinFile.GetLoadedStylesheetForLanguage(CurrentLanguage);
			}

			RefreshGrid();

		}

		/// <summary>
		/// Rebuilds on each show so the grid matches the current contents of the cached document.
		/// </summary>
		protected override void OnDialogVisible(EventArgs e) {
			base.OnDialogVisible(e);
			RefreshGrid();
		}

		protected override void OnAcceptInput(EventArgs e) {
			base.OnAcceptInput(e);
		}

		protected override void OnUpdateUI(Control c) {
			base.OnUpdateUI(c);
		}

		/// <summary>
		/// Replaces the whole Value of every row that has any selected cell. Each write raises
		/// CellValueChanged, so three selected rows produce three separate editor operations.
		/// </summary>
		private void mInsertVariableButton_Click(object sender, EventArgs e) {

			using (SelectVariableDialog dialog = new SelectVariableDialog()) {
				dialog.Project = Project;
				if (dialog.Run(this) == DialogResult.OK) {

					string replaceString = VariableFormatter.FormatTextVariable(dialog.Selected);

					foreach (DataGridViewCell cell in stringsGrid.SelectedCells) {
						stringsGrid.Rows[cell.RowIndex].Cells["Value"].Value = replaceString;
					}


					// The variable is added to the recent list only after it has been written into
					// the grid.
					VariableManager.Instance.AddToRecent(dialog.Selected);

				}

			}

		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {

			// The designer container is disposed only when it was created.
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.languageComboBox1 = new TELTATRO.ControlsKit.LanguageComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.stringsGrid = new TELTATRO.AppKit.DataGridViewEx();
			this.StyleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mInsertVariableButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.stringsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// languageComboBox1
			// 
			this.languageComboBox1.DisplayMember = "Label";
			this.languageComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.languageComboBox1.FormattingEnabled = true;
			this.languageComboBox1.Location = new System.Drawing.Point(142, 12);
			this.languageComboBox1.Name = "languageComboBox1";
			this.languageComboBox1.Size = new System.Drawing.Size(179, 21);
			this.languageComboBox1.TabIndex = 1;
			this.languageComboBox1.ValueMember = "Value";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(58, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Language:";
			// 
			// stringsGrid
			// 
			this.stringsGrid.AllowUserToAddRows = false;
			this.stringsGrid.AllowUserToDeleteRows = false;
			this.stringsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.stringsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.stringsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StyleName,
            this.PropertyName,
            this.Value});
			this.stringsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.stringsGrid.Location = new System.Drawing.Point(12, 45);
			this.stringsGrid.Name = "stringsGrid";
			this.stringsGrid.Size = new System.Drawing.Size(512, 312);
			this.stringsGrid.TabIndex = 2;
			// 
			// StyleName
			// 
			this.StyleName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.StyleName.HeaderText = "Name";
			this.StyleName.Name = "StyleName";
			this.StyleName.ReadOnly = true;
			this.StyleName.Width = 60;
			// 
			// PropertyName
			// 
			this.PropertyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.PropertyName.HeaderText = "Property";
			this.PropertyName.Name = "PropertyName";
			this.PropertyName.ReadOnly = true;
			this.PropertyName.Width = 71;
			// 
			// Value
			// 
			this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Value.HeaderText = "Value";
			this.Value.Name = "Value";
			// 
			// mInsertVariableButton
			// 
			this.mInsertVariableButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mInsertVariableButton.Location = new System.Drawing.Point(494, 10);
			this.mInsertVariableButton.Name = "mInsertVariableButton";
			this.mInsertVariableButton.Size = new System.Drawing.Size(30, 24);
			this.mInsertVariableButton.TabIndex = 30;
			this.mInsertVariableButton.Click += new System.EventHandler(this.mInsertVariableButton_Click);
			// 
			// LocalizationDialogPage
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(414, 336);
			this.ClientSize = new System.Drawing.Size(536, 369);
			this.Controls.Add(this.mInsertVariableButton);
			this.Controls.Add(this.stringsGrid);
			this.Controls.Add(this.languageComboBox1);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(100, 100);
			this.Name = "LocalizationDialogPage";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "UI Text";
			((System.ComponentModel.ISupportInitialize)(this.stringsGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
