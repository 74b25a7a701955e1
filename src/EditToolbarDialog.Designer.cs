namespace TELTATRO.CatapultSkinEditorKit
{
    partial class EditToolbarDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
	
        private void InitializeComponent()
        {
			System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
			System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
			this.mCancel = new System.Windows.Forms.Button();
			this.mOK = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.mAll = new TELTATRO.AppKit.CustomDataGridView();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.mUp = new System.Windows.Forms.Button();
			this.mAddSeparator = new System.Windows.Forms.Button();
			this.mDown = new System.Windows.Forms.Button();
			this.mRemove = new System.Windows.Forms.Button();
			this.mAdd = new System.Windows.Forms.Button();
			this.mButtons = new TELTATRO.AppKit.CustomDataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mAll)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mButtons)).BeginInit();
			this.SuspendLayout();
			// 
			// mCancel
			// 
			this.mCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point(316, 303);
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size(75, 23);
			this.mCancel.TabIndex = 2;
			this.mCancel.Text = "Cancel";
			// 
			// mOK
			// 
			this.mOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mOK.Location = new System.Drawing.Point(235, 303);
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size(75, 23);
			this.mOK.TabIndex = 1;
			this.mOK.Text = "OK";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.tableLayoutPanel2);
			this.groupBox2.Location = new System.Drawing.Point(12, 68);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(12);
			this.groupBox2.Size = new System.Drawing.Size(379, 229);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Toolbar Buttons";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.mAll, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.mAdd, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.mButtons, 2, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 25);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(355, 192);
			this.tableLayoutPanel2.TabIndex = 10;
			// 
			// mAll
			// 
			this.mAll.AutoCommitCheckBoxes = false;
			this.mAll.AutoPatchHeaderCellsWithNonBreakingSpaces = true;
			this.mAll.AutoSaveSettings = true;
			this.mAll.AutoSelectOnRightClick = true;
			this.mAll.BackgroundColor = System.Drawing.Color.White;
			this.mAll.BorderColor = System.Drawing.Color.DarkGray;
			this.mAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mAll.DisplayRowIndeces = false;
			this.mAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAll.HandleClipboardCommands = true;
			this.mAll.InLoadValue = 0;
			this.mAll.KeySearchColumnIndex = 0;
			this.mAll.Language = null;
			this.mAll.ListValueColumn = null;
			this.mAll.Location = new System.Drawing.Point(3, 3);
			this.mAll.Name = "mAll";
			this.mAll.RemoveRowsOnDelete = false;
			this.mAll.RemoveSelectedRowsOnDelete = false;
			stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
			stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
			stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
			this.mAll.RowIndexFormat = stringFormat1;
			this.mAll.RowIndexFormatRightMargin = 5;
			this.mAll.SaveColumnOrder = true;
			this.mAll.SaveUniqueColumnOrder = true;
			this.mAll.ShowColumnHeaderContextMenu = false;
			this.mAll.Size = new System.Drawing.Size(156, 149);
			this.mAll.SupportsFind = false;
			this.mAll.SupportsReplace = false;
			this.mAll.SyncXml = false;
			this.mAll.SyncXmlChild = "Node";
			this.mAll.SyncXmlFromChildValues = false;
			this.mAll.SyncXmlRoot = "Root";
			this.mAll.TabIndex = 0;
			this.mAll.UpdateSelectedCheckBoxesInBulk = false;
			this.mAll.WithinInit = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.mUp, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.mAddSeparator, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.mDown, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.mRemove, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(194, 158);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(157, 31);
			this.tableLayoutPanel1.TabIndex = 9;
			// 
			// mUp
			// 
			this.mUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.mUp.Location = new System.Drawing.Point(3, 4);
			this.mUp.Name = "mUp";
			this.mUp.Size = new System.Drawing.Size(23, 23);
			this.mUp.TabIndex = 5;
			this.mUp.UseVisualStyleBackColor = true;
			// 
			// mAddSeparator
			// 
			this.mAddSeparator.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.mAddSeparator.Location = new System.Drawing.Point(90, 4);
			this.mAddSeparator.Name = "mAddSeparator";
			this.mAddSeparator.Size = new System.Drawing.Size(23, 23);
			this.mAddSeparator.TabIndex = 8;
			this.mAddSeparator.UseVisualStyleBackColor = true;
			// 
			// mDown
			// 
			this.mDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.mDown.Location = new System.Drawing.Point(32, 4);
			this.mDown.Name = "mDown";
			this.mDown.Size = new System.Drawing.Size(23, 23);
			this.mDown.TabIndex = 6;
			this.mDown.UseVisualStyleBackColor = true;
			// 
			// mRemove
			// 
			this.mRemove.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.mRemove.Location = new System.Drawing.Point(61, 4);
			this.mRemove.Name = "mRemove";
			this.mRemove.Size = new System.Drawing.Size(23, 23);
			this.mRemove.TabIndex = 7;
			this.mRemove.UseVisualStyleBackColor = true;
			// 
			// mAdd
			// 
			this.mAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mAdd.Location = new System.Drawing.Point(165, 66);
			this.mAdd.Name = "mAdd";
			this.mAdd.Size = new System.Drawing.Size(23, 23);
			this.mAdd.TabIndex = 3;
			this.mAdd.UseVisualStyleBackColor = true;
			// 
			// mButtons
			// 
			this.mButtons.AutoCommitCheckBoxes = false;
			this.mButtons.AutoPatchHeaderCellsWithNonBreakingSpaces = true;
			this.mButtons.AutoSaveSettings = true;
			this.mButtons.AutoSelectOnRightClick = true;
			this.mButtons.BackgroundColor = System.Drawing.Color.White;
			this.mButtons.BorderColor = System.Drawing.Color.DarkGray;
			this.mButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mButtons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mButtons.DisplayRowIndeces = false;
			this.mButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mButtons.HandleClipboardCommands = true;
			this.mButtons.InLoadValue = 0;
			this.mButtons.KeySearchColumnIndex = 0;
			this.mButtons.Language = null;
			this.mButtons.ListValueColumn = null;
			this.mButtons.Location = new System.Drawing.Point(195, 3);
			this.mButtons.Name = "mButtons";
			this.mButtons.RemoveRowsOnDelete = false;
			this.mButtons.RemoveSelectedRowsOnDelete = false;
			stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
			stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
			stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
			this.mButtons.RowIndexFormat = stringFormat2;
			this.mButtons.RowIndexFormatRightMargin = 5;
			this.mButtons.SaveColumnOrder = true;
			this.mButtons.SaveUniqueColumnOrder = true;
			this.mButtons.ShowColumnHeaderContextMenu = false;
			this.mButtons.Size = new System.Drawing.Size(156, 149);
			this.mButtons.SupportsFind = false;
			this.mButtons.SupportsReplace = false;
			this.mButtons.SyncXml = false;
			this.mButtons.SyncXmlChild = "Node";
			this.mButtons.SyncXmlFromChildValues = false;
			this.mButtons.SyncXmlRoot = "Root";
			this.mButtons.TabIndex = 4;
			this.mButtons.UpdateSelectedCheckBoxesInBulk = false;
			this.mButtons.WithinInit = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(379, 56);
			this.label1.TabIndex = 3;
			this.label1.Text = "Some toolbar buttons will not work in certain outputs and will be stripped during" +
    " compile. For more information, see the Help.";
			// 
			// EditToolbarDialog
			// 
			this.AcceptButton = this.mOK;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size(403, 338);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.mCancel);
			this.Controls.Add(this.mOK);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(419, 374);
			this.Name = "EditToolbarDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Configure Toolbar";
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mAll)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mButtons)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button mCancel;
        private System.Windows.Forms.Button mOK;
        private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.Button mAddSeparator;
        private System.Windows.Forms.Button mDown;
        private TELTATRO.AppKit.CustomDataGridView mButtons;
        private System.Windows.Forms.Button mUp;
        private System.Windows.Forms.Button mAdd;
		private TELTATRO.AppKit.CustomDataGridView mAll;
        private System.Windows.Forms.Button mRemove;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
