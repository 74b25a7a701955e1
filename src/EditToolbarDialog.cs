/*
 * Lets the user choose and order the toolbar items of a skin using two grids: mAll lists the
 * available items not yet chosen, and mButtons lists the chosen items in order. SkinUrl must be
 * set before the dialog initializes, because OnDialogInit reads the skin and the master stylesheet
 * to build AllButtonList. CurrentValue is read on activation as a space-separated list into
 * SelectedButtonList. SelectedButtonList is the working state: each add, remove or move edits that
 * list first, then RunButtonsOperation rebuilds both grids from it. On accept, the rows of
 * mButtons are written back to CurrentValue, joined with spaces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public partial class EditToolbarDialog : Dialog
    {
        private IUrl mSkinUrl;
        /// <summary>
        /// Starts empty. A value of "inherit" is never parsed into the selected list on activation.
        /// </summary>
        private string mCurrentValue = "";

        public IUrl SkinUrl
        {
            get { return mSkinUrl; }
            set { mSkinUrl = value; }
        }

        public string CurrentValue
        {
            get { return mCurrentValue; }
            set { mCurrentValue = value; }
        }

        /// <summary>
        /// Every toolbar item class that can be offered, sorted. It is built once in
        /// LoadAllButtonList and then only read by LoadAll.
        /// </summary>
        private StringList AllButtonList { get; set; }

        /// <summary>
        /// Chosen items in display order; row N of mButtons always shows entry N after a rebuild.
        /// "Separator" may occur more than once.
        /// </summary>
        private StringList SelectedButtonList { get; set; }

        public EditToolbarDialog()
        {
            InitializeComponent();

            HelpSystemCSHID = "Configure_Toolbar_Dialog";

            SetToolTip(mAdd, S.Get(49, "Add item"));
            SetToolTip(mRemove, S.Get(51, "Remove item"));
            SetToolTip(mUp, S.Get(165, "Move item up"));
            SetToolTip(mDown, S.Get(167, "Move item down"));
            SetToolTip(mAddSeparator, S.Get(195, "Add separator"));

            this.Resize += new EventHandler(OnResize);
        }

        public override void InitLocalizedStrings()
        {
            base.InitLocalizedStrings();

            mCancel.Text = SharedStrings.DialogCancel;
            mOK.Text = SharedStrings.DialogOK;
            groupBox2.Text = S.Get(185, "Toolbar Buttons");
            this.Text = S.Get(186, "Configure Toolbar");
            label1.Text = S.Get(213, "Some toolbar buttons will not work in certain outputs and will be stripped during compile. For more information, see the Help.");
        }

        protected override void OnDialogInit(EventArgs e)
        {
            base.OnDialogInit(e);

            // Buttons get images here rather than in the constructor; all five images come from
            // bundled resource URLs.
            mAdd.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/MoveRight.bmp", UrlParseOptions.None, UriKind.RelativeOrAbsolute), false);
            mRemove.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/Commands/EditDeleteCommand.Image.bmp", UrlParseOptions.None, UriKind.RelativeOrAbsolute), false);
            mUp.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/MoveUp.bmp", UrlParseOptions.None, UriKind.RelativeOrAbsolute), false);
            mDown.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/MoveDown.bmp", UrlParseOptions.None, UriKind.RelativeOrAbsolute), false);
            mAddSeparator.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/AddSeparator.bmp", UrlParseOptions.None, UriKind.RelativeOrAbsolute), false);

            // The list must exist before activation loads CurrentValue into it.
            SelectedButtonList = new StringList();
            // Needs mSkinUrl already set, because it loads the skin document from that URL.
            LoadAllButtonList();

            mButtons.AllowUserToAddRows = false;
            mButtons.AllowUserToDeleteRows = false;
            mButtons.AllowUserToResizeRows = false;
            mButtons.RowHeadersVisible = false;
            mButtons.GridColor = Color.White;
            mButtons.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            DataGridViewTextBoxColumn selectedColumn = new DataGridViewTextBoxColumn();
            selectedColumn.Name = "Selected";
            selectedColumn.HeaderText = S.Get(17, "Selected");
            selectedColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            selectedColumn.Resizable = DataGridViewTriState.False;
            selectedColumn.ReadOnly = true;
            mButtons.Columns.Add(selectedColumn);
            // Double-clicking a chosen row removes it, following the same enable rule as the
            // Remove button.
            mButtons.CellDoubleClick += new DataGridViewCellEventHandler(mButtons_CellDoubleClick);

            mAll.AllowUserToAddRows = false;
            mAll.AllowUserToDeleteRows = false;
            mAll.AllowUserToResizeRows = false;
            mAll.RowHeadersVisible = false;
            mAll.GridColor = Color.White;
            mAll.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            DataGridViewTextBoxColumn availableColumn = new DataGridViewTextBoxColumn();
            availableColumn.Name = "Available";
            availableColumn.HeaderText = S.Get(18, "Available");
            availableColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            availableColumn.Resizable = DataGridViewTriState.False;
            availableColumn.ReadOnly = true;
            mAll.Columns.Add(availableColumn);
            // Double-clicking an available row adds it, following the same enable rule as the Add
            // button.
            mAll.CellDoubleClick += new DataGridViewCellEventHandler(mAll_CellDoubleClick);
        }

        private void OnResize(object sender, EventArgs e)
        {
            // Centers mAdd vertically beside mAll using integer halves. For example, a list height
            // of 149 and a button height of 23 give 74 - 11 = 63, so the button's top sits 63
            // pixels below the list's top.
            int listHeight = mAll.Height;
            int buttonHeight = mAdd.Height;
            int offset = listHeight / 2 - buttonHeight / 2;
            mAdd.Top = mAll.Top + offset;
        }

        private void mAll_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, so header double-clicks are ignored.
            if (e.RowIndex >= 0 && mAdd.Enabled)
            {
                AddButtons();
            }
        }

        private void mButtons_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && mRemove.Enabled)
            {
                RemoveButtons();
            }
        }

        protected override void OnDialogActivated(EventArgs e)
        {
            base.OnDialogActivated(e);

            // In preview mode neither grid is filled.
            if (!PreviewMode)
            {
                // With "inherit" the chosen grid is left as it is, and LoadAll still offers every
                // item that is not in SelectedButtonList.
                if (mCurrentValue != "inherit")
                {
                    SelectedButtonList.Load(mCurrentValue, " ");
                    LoadButtons(SelectedButtonList);
                }
                LoadAll();
            }
        }

        protected override void OnDialogVisible(EventArgs e)
        {
            base.OnDialogVisible(e);
        }

        /// <summary>
        /// Returning true marks the click as handled here; any other control falls through to the
        /// base dialog.
        /// </summary>
        protected override bool OnControlClicked(Control c)
        {
            if (c == mAdd)
            {
                AddButtons();
                return true;
            }
            if (c == mRemove)
            {
                RemoveButtons();
                return true;
            }
            if (c == mUp)
            {
                MoveUp();
                return true;
            }
            if (c == mDown)
            {
                MoveDown();
                return true;
            }
            if (c == mAddSeparator)
            {
                AddSeparator();
                return true;
            }

            return base.OnControlClicked(c);
        }

        protected override void OnUpdateUI(Control c)
        {
            base.OnUpdateUI(c);

            // These enable rules are the preconditions of MoveUp and MoveDown: exactly one chosen
            // row, and not the first row (for up) or the last row (for down).
            mUp.Enabled = mButtons.SelectedRows.Count == 1 && mButtons.SelectedRows[0].Index > 0;
            mDown.Enabled = mButtons.SelectedRows.Count == 1 && mButtons.SelectedRows[0].Index < mButtons.Rows.Count - 1;
            // Add and Remove need at least one selected row in their own grid, so AddButtons and
            // RemoveButtons never run on an empty selection from the buttons.
            mAdd.Enabled = mAll.SelectedRows.Count > 0;
            mRemove.Enabled = mButtons.SelectedRows.Count > 0;
        }

        private void LoadAllButtonList()
        {
            XmlDocument skinDocument = new XmlDocument();
            // The item set is the union view of the master skin stylesheet and the skin's own
            // Stylesheet element, as computed by XmlComputedStylesDocument.
            XmlDocumentWrapper.Load(skinDocument, mSkinUrl);

            XmlStylesDocument skinStyles = new XmlStylesDocument();
            skinStyles.Load(XmlNodeWrapper.AcquireChild(skinDocument.DocumentElement, "Stylesheet"));

            XmlStylesDocument masterStyles = new XmlStylesDocument();
            Url masterUrl = new Url("resources:Stylesheets/MasterSkin.xmlstylesdef", UrlParseOptions.None, UriKind.RelativeOrAbsolute);
            masterStyles.Load(masterUrl);

            XmlComputedStylesDocument computedStyles = new XmlComputedStylesDocument(masterStyles, skinStyles);

            // Takes the class names under ToolbarItem, then drops four fixed names so they are
            // never offered. Sorting gives the available grid alphabetical order.
            AllButtonList = computedStyles.CollectClasses("ToolbarItem", null);
            AllButtonList.Remove("AccordionTitle");
            AllButtonList.Remove("Logo");
            AllButtonList.Remove("TopicRatings");
            AllButtonList.Remove("EditUserProfile");
            AllButtonList.Sort();
        }

        protected void LoadAll()
        {
            mAll.SuspendLayout();
            // Rebuilt from scratch, so row selection in mAll is lost on every call.
            ClearList(mAll);

            foreach (string button in AllButtonList)
            {
                if (!SelectedButtonList.Contains(button))
                {
                    AddRow(mAll, button);
                }
            }

            mAll.ResumeLayout(true);
        }

        protected void LoadButtons(StringList slist)
        {
            mButtons.SuspendLayout();
            ClearList(mButtons);

            foreach (string button in slist)
            {
                AddRow(mButtons, button);
            }

            mButtons.ResumeLayout(true);
        }

        protected void AddButtons()
        {
            // Items are inserted before the first entry of mButtons.SelectedRows, or at the top
            // when nothing is chosen.
            int insertIndex = 0;
            int addedCount = 0;

            if (mButtons.SelectedRows.Count > 0)
            {
                insertIndex = mButtons.SelectedRows[0].Index;
            }

            int firstIndex = insertIndex;

            foreach (DataGridViewRow row in mAll.SelectedRows)
            {
                // An item already chosen is skipped unless it is "Separator". For example, with
                // [A,B,C], row B selected and X,Y added, the list becomes [A,X,Y,B,C], and rows 1
                // and 2 are selected afterwards.
                string button = row.Cells[0].Value.ToString();

                if (button == "Separator" || !SelectedButtonList.Contains(button))
                {
                    SelectedButtonList.Insert(insertIndex, button);
                    insertIndex++;
                    addedCount++;
                }
            }

            // The rebuild clears selection, so the newly inserted rows are reselected by position,
            // starting from firstIndex.
            if (addedCount > 0)
            {
                RunButtonsOperation(S.Get(19, "Add Buttons"));

                mButtons.ClearSelection();
                for (int i = 0; i < addedCount; i++)
                {
                    mButtons.Rows[firstIndex + i].Selected = true;
                }
            }
        }

        protected void AddSeparator()
        {
            int insertIndex = 0;

            if (mButtons.SelectedRows.Count > 0)
            {
                insertIndex = mButtons.SelectedRows[0].Index;
            }

            // Inserts a separator above the selected chosen row, or at the top when nothing is
            // chosen, then reselects it.
            SelectedButtonList.Insert(insertIndex, "Separator");
            RunButtonsOperation(S.Get(199, "Add Separator"));

            mButtons.ClearSelection();
            mButtons.Rows[insertIndex].Selected = true;
        }

        protected void RemoveButtons()
        {
            // Removal goes from the highest index down, so earlier removals do not shift the
            // indices still to come. For example, removing rows 1 and 3 from [A,B,C,D] removes D
            // and then B, leaving [A,C].
            foreach (DataGridViewRow row in mButtons.SelectedRowsSortedReverse)
            {
                SelectedButtonList.RemoveAt(row.Index);
            }

            RunButtonsOperation(S.Get(20, "Remove Buttons"));
        }

        protected void MoveUp()
        {
            // Insert before removing: at index 2 of [A,B,C,D], Insert(1,C) gives [A,C,B,C,D], and
            // RemoveAt(3) gives [A,C,B,D].
            int index = mButtons.SelectedRows[0].Index;

            SelectedButtonList.Insert(index - 1, SelectedButtonList[index]);
            SelectedButtonList.RemoveAt(index + 1);

            // The grid reload and the reselection of the moved row run between SuspendUpdateUI and
            // ResumeUpdateUI.
            SuspendUpdateUI();
            RunButtonsOperation(S.Get(21, "Move Up"));
            mButtons.ClearSelection();
            mButtons.Rows[index - 1].Selected = true;
            ResumeUpdateUI();
        }

        protected void MoveDown()
        {
            // At index 1 of [A,B,C,D], Insert(3,B) gives [A,B,C,B,D], and RemoveAt(1) gives
            // [A,C,B,D]. When the item is second to last, index + 2 equals Count, so the copy is
            // appended.
            int index = mButtons.SelectedRows[0].Index;

            SelectedButtonList.Insert(index + 2, SelectedButtonList[index]);
            SelectedButtonList.RemoveAt(index);

            SuspendUpdateUI();
            RunButtonsOperation(S.Get(22, "Move Down"));
            mButtons.ClearSelection();
            mButtons.Rows[index + 1].Selected = true;
            ResumeUpdateUI();
        }

        protected void RunButtonsOperation(string pretty)
        {
            // Both grids are rebuilt from SelectedButtonList, and button states are recomputed
            // after each one. Callers restore the selection afterwards because rebuilding clears
            // the rows.
            LoadButtons(SelectedButtonList);
            OnUpdateUI(mButtons);
            LoadAll();
            OnUpdateUI(mAll);
        }

        protected override void OnAcceptInput(EventArgs e)
        {
            base.OnAcceptInput(e);

            // The result comes from the rows of mButtons, not from SelectedButtonList. The two
            // match only because every edit ends with a rebuild.
            mCurrentValue = GetList(mButtons).Save(" ");
        }
    }
}
