/*
 * A dialog for HTML Help table-of-contents display options, with a live preview tree that reflects
 * the current checkbox and border choices. Each UI update runs LoadTree, which restyles the tree
 * and rebuilds a fixed sample of books and topics. The tree's expand, collapse and select handlers
 * then swap book icons and auto-expand books, reading the same checkboxes. Loading, saving,
 * validation and the other dialog hooks pass straight to the Dialog base. The image list is
 * fetched in the constructor and disposed with the dialog.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CatapultCompilerKit;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserApi;
using TELTATRO.FileBrowserKit;
using TELTATRO.ReplicatedFileSystemKit;
using Control = System.Windows.Forms.Control;

#endregion

namespace TELTATRO.CatapultSkinEditorKit {
	/// <summary>
	/// Most overrides below only call the Dialog base; the dialog's own behavior lies in
	/// OnUpdateUI, LoadTree and the three tree handlers.
	/// </summary>
	public class HtmlHelpTocOptionsDialog : Dialog {
		/// <summary>
		/// Captured in the constructor before LoadTree ever sets Font, so GetFont keeps returning
		/// the designer's tree font.
		/// </summary>
		private Font mDefaultFont;
		private ImageList mImageList;
		private IContainer components;
		private Button mOK;
		private Button mCancel;
		private CheckBox sync_attribute_Toc_LinesBetweenItems;
		private CheckBox sync_attribute_Toc_LinesFromRoot;
		private CheckBox sync_attribute_Toc_PlusMinusSquares;
		private CheckBox sync_attribute_Toc_SingleClick;
		private CheckBox sync_attribute_Toc_UseFolderIcons;
		private CheckBox sync_attribute_Toc_AlwaysShowSelection;
		/// <summary>
		/// Holds the three border radio buttons; their Tag values, set in InitializeComponent, are
		/// the strings LoadTree compares against.
		/// </summary>
		private GroupBox sync_attribute_Toc_Border;
		private GroupBox groupBox2;
		private TreeView mTreeView;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private GroupBox groupBox3;
		private CheckBox sync_attribute_Toc_BinaryStorage;

		public HtmlHelpTocOptionsDialog() {
			InitializeComponent();

			HelpSystemCSHID = "HtmlHelp_TOC_Options_Dialog";

			mDefaultFont = mTreeView.Font;

			var imageListUrl = new Url("resources:Images/HtmlHelpIconImageList.bmp");
			// The 16 by 16 image list is assigned to the tree on every LoadTree and disposed in
			// Dispose.
			mImageList = ExternalImageManager.Shared.GetImageList(imageListUrl, 16, 16);
		}

		public override void InitLocalizedStrings() {
			base.InitLocalizedStrings();

			mOK.Text = SharedStrings.DialogOK;
			mCancel.Text = SharedStrings.DialogCancel;

			sync_attribute_Toc_LinesBetweenItems.Text =
				S.Get( 123, "Lines between items" );
			sync_attribute_Toc_LinesFromRoot.Text =
				S.Get( 124, "Lines from root" );
			sync_attribute_Toc_PlusMinusSquares.Text =
				S.Get( 125, "Plus/minus squares" );
			sync_attribute_Toc_SingleClick.Text =
				S.Get( 126, "Single click to open books" );
			sync_attribute_Toc_UseFolderIcons.Text =
				S.Get( 127, "Use folder icons for books" );
			sync_attribute_Toc_AlwaysShowSelection.Text =
				S.Get( 128, "Always show the selection" );
			sync_attribute_Toc_Border.Text =
				S.Get( 129, "Border Options" );
			radioButton3.Text =
				S.Get( 130, "3D border" );
			radioButton2.Text =
				S.Get( 131, "Simple border" );
			radioButton1.Text =
				S.Get( 132, "No border" );
			groupBox2.Text =
				S.Get( 47, "Options" );
			sync_attribute_Toc_BinaryStorage.Text =
				S.Get( 117, "Binary" );
			groupBox3.Text =
				S.Get( 115, "Preview" );
			Text = S.Get( 136, "HTML Help TOC Options" );
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && mImageList != null ) {
				mImageList.Dispose();
			}
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// A book gets image index 0, or 4 when folder icons are checked; AfterCollapse applies the
		/// same rule, so a collapsed book matches a freshly created one.
		/// </summary>
		private TreeNode CreateBookNode() {
			int imageIndex = 0;
			if( sync_attribute_Toc_UseFolderIcons.Checked ) {
				imageIndex = 4;
			}

			var node = new TreeNode {
					Text = S.Get( 119, "Book" ),
					ImageIndex = imageIndex,
					SelectedImageIndex = imageIndex
			};

			return node;
		}

		/// <summary>
		/// Topics use index 8 for both normal and selected states, whatever options are set.
		/// </summary>
		private TreeNode CreateTopicNode() {
			int imageIndex = 8;
			int selectedIndex = 8;

			var node = new TreeNode {
					Text = S.Get( 120, "Topic" ),
					ImageIndex = imageIndex,
					SelectedImageIndex = selectedIndex
			};

			return node;
		}

		private Color GetColor() {
			return Color.Black;
		}

		private Font GetFont() {
			return mDefaultFont;
		}

		protected void LoadTree() {
			mTreeView.SuspendLayout();

			mTreeView.Font = GetFont();
			mTreeView.ForeColor = GetColor();

			// The compared strings match the radio Tags "None", "FixedSingle" and "Fixed3D"; an
			// empty string falls back to FixedSingle, and any other value leaves the border
			// unchanged.
			string borderStyle = GetControlString( sync_attribute_Toc_Border );
			if( borderStyle == "None" ) {
				mTreeView.BorderStyle = BorderStyle.None;
			}
			else if( borderStyle == "" || borderStyle == "FixedSingle" ) {
				mTreeView.BorderStyle = BorderStyle.FixedSingle;
			}
			else if( borderStyle == "Fixed3D" ) {
				mTreeView.BorderStyle = BorderStyle.Fixed3D;
			}

			// HideSelection is the inverse of the checkbox, so checking it keeps the selection
			// visible when the tree loses focus.
			mTreeView.HideSelection = !sync_attribute_Toc_AlwaysShowSelection.Checked;
			mTreeView.ShowPlusMinus = sync_attribute_Toc_PlusMinusSquares.Checked;
			mTreeView.ShowRootLines = sync_attribute_Toc_LinesFromRoot.Checked;
			mTreeView.ShowLines = sync_attribute_Toc_LinesBetweenItems.Checked;

			mTreeView.AfterCollapse += mTreeView_AfterCollapse;
			mTreeView.AfterExpand += mTreeView_AfterExpand;
			mTreeView.AfterSelect += mTreeView_AfterSelect;

			mTreeView.ImageList = mImageList;
			// Clearing first makes each rebuild start fresh; the sample is Book with Topic, Book
			// (with Topic) and Topic, then a second Book with two Topics.
			mTreeView.Nodes.Clear();
			TreeNode node = CreateBookNode();
			mTreeView.Nodes.Add( node );
			node.Nodes.Add( CreateTopicNode() );
			TreeNode nodeChild1 = CreateBookNode();
			node.Nodes.Add( nodeChild1 );
			nodeChild1.Nodes.Add( CreateTopicNode() );
			node.Nodes.Add( CreateTopicNode() );
			node = CreateBookNode();
			mTreeView.Nodes.Add( node );
			node.Nodes.Add( CreateTopicNode() );
			node.Nodes.Add( CreateTopicNode() );

			mTreeView.ResumeLayout( true );

			// Expansion happens after layout resumes; each ExpandAll raises AfterExpand, so open
			// books switch to index 1, or stay at 4 with folder icons.
			foreach( TreeNode book in mTreeView.Nodes ) {
				book.ExpandAll();
			}
		}

		protected override void LoadFromPropertyBag( PropertyBag bag ) {
			base.LoadFromPropertyBag( bag );
		}

		protected override void OnAcceptInput( EventArgs e ) {
			base.OnAcceptInput( e );
		}

		protected override bool OnControlClicked( Control c ) {
			return base.OnControlClicked( c );
		}

		protected override void OnDialogInit( EventArgs e ) {
			base.OnDialogInit( e );
		}

		protected override void OnDialogVisible( EventArgs e ) {
			base.OnDialogVisible( e );
		}

		protected override void OnLoadInitialRegistryItems( Control c ) {
			base.OnLoadInitialRegistryItems( c );
		}

		/// <summary>
		/// Rebuilds the preview on every UI update; unlike the other overrides it does not call the
		/// base.
		/// </summary>
		protected override void OnUpdateUI( Control c ) {
			LoadTree();
		}

		protected override void OnValidateInput( CancelEventArgs e ) {
			base.OnValidateInput( e );
		}

		public override void SaveToPropertyBag( PropertyBag bag ) {
			base.SaveToPropertyBag( bag );
		}

		/// <summary>
		/// Collapsing returns a book to index 0, or 4 with folder icons.
		/// </summary>
		private void mTreeView_AfterCollapse( Object sender, TreeViewEventArgs e ) {
			TreeNode node = e.Node;

			int imageIndex = 0;
			if( sync_attribute_Toc_UseFolderIcons.Checked ) {
				imageIndex = 4;
			}

			node.ImageIndex = imageIndex;
			node.SelectedImageIndex = imageIndex;
		}

		/// <summary>
		/// An expanded book takes index 1; with folder icons both states use 4, so the icon does
		/// not change on expand.
		/// </summary>
		private void mTreeView_AfterExpand( Object sender, TreeViewEventArgs e ) {
			TreeNode node = e.Node;

			int imageIndex = 1;
			if( sync_attribute_Toc_UseFolderIcons.Checked ) {
				imageIndex = 4;
			}

			node.ImageIndex = imageIndex;
			node.SelectedImageIndex = imageIndex;
		}

		private void mTreeView_AfterSelect( Object sender, TreeViewEventArgs e ) {
			TreeNode node = e.Node;

			// Only nodes with children, the books, expand on selection, and only when the
			// single-click box is checked; topics are left as they are.
			if( node.Nodes.Count > 0 && sync_attribute_Toc_SingleClick.Checked ) {
				node.Expand();
			}
		}

		#region Generated Code

		/// <summary>
		/// The Cancel button has DialogResult.Cancel set here while OK has none, and the radio Tags
		/// set here drive the border lookup in LoadTree.
		/// </summary>
		private void InitializeComponent() {
			this.mOK = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			this.sync_attribute_Toc_LinesBetweenItems = new System.Windows.Forms.CheckBox();
			this.sync_attribute_Toc_LinesFromRoot = new System.Windows.Forms.CheckBox();
			this.sync_attribute_Toc_PlusMinusSquares = new System.Windows.Forms.CheckBox();
			this.sync_attribute_Toc_SingleClick = new System.Windows.Forms.CheckBox();
			this.sync_attribute_Toc_UseFolderIcons = new System.Windows.Forms.CheckBox();
			this.sync_attribute_Toc_AlwaysShowSelection = new System.Windows.Forms.CheckBox();
			this.sync_attribute_Toc_Border = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.sync_attribute_Toc_BinaryStorage = new System.Windows.Forms.CheckBox();
			this.mTreeView = new System.Windows.Forms.TreeView();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.sync_attribute_Toc_Border.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// mOK
			// 
			this.mOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mOK.Location = new System.Drawing.Point( 277, 464 );
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size( 75, 23 );
			this.mOK.TabIndex = 3;
			this.mOK.Text = "OK";
			// 
			// mCancel
			// 
			this.mCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point( 359, 464 );
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size( 75, 23 );
			this.mCancel.TabIndex = 4;
			this.mCancel.Text = "Cancel";
			// 
			// sync_attribute_Toc_LinesBetweenItems
			// 
			this.sync_attribute_Toc_LinesBetweenItems.AutoSize = true;
			this.sync_attribute_Toc_LinesBetweenItems.Location = new System.Drawing.Point( 7, 20 );
			this.sync_attribute_Toc_LinesBetweenItems.Name = "sync_attribute_Toc_LinesBetweenItems";
			this.sync_attribute_Toc_LinesBetweenItems.Size = new System.Drawing.Size( 122, 17 );
			this.sync_attribute_Toc_LinesBetweenItems.TabIndex = 0;
			this.sync_attribute_Toc_LinesBetweenItems.Text = "Lines between items";
			// 
			// sync_attribute_Toc_LinesFromRoot
			// 
			this.sync_attribute_Toc_LinesFromRoot.AutoSize = true;
			this.sync_attribute_Toc_LinesFromRoot.Location = new System.Drawing.Point( 7, 44 );
			this.sync_attribute_Toc_LinesFromRoot.Name = "sync_attribute_Toc_LinesFromRoot";
			this.sync_attribute_Toc_LinesFromRoot.Size = new System.Drawing.Size( 95, 17 );
			this.sync_attribute_Toc_LinesFromRoot.TabIndex = 1;
			this.sync_attribute_Toc_LinesFromRoot.Text = "Lines from root";
			// 
			// sync_attribute_Toc_PlusMinusSquares
			// 
			this.sync_attribute_Toc_PlusMinusSquares.AutoSize = true;
			this.sync_attribute_Toc_PlusMinusSquares.Location = new System.Drawing.Point( 7, 68 );
			this.sync_attribute_Toc_PlusMinusSquares.Name = "sync_attribute_Toc_PlusMinusSquares";
			this.sync_attribute_Toc_PlusMinusSquares.Size = new System.Drawing.Size( 118, 17 );
			this.sync_attribute_Toc_PlusMinusSquares.TabIndex = 2;
			this.sync_attribute_Toc_PlusMinusSquares.Text = "Plus/minus squares";
			// 
			// sync_attribute_Toc_SingleClick
			// 
			this.sync_attribute_Toc_SingleClick.AutoSize = true;
			this.sync_attribute_Toc_SingleClick.Location = new System.Drawing.Point( 7, 92 );
			this.sync_attribute_Toc_SingleClick.Name = "sync_attribute_Toc_SingleClick";
			this.sync_attribute_Toc_SingleClick.Size = new System.Drawing.Size( 151, 17 );
			this.sync_attribute_Toc_SingleClick.TabIndex = 3;
			this.sync_attribute_Toc_SingleClick.Text = "Single click to open books";
			// 
			// sync_attribute_Toc_UseFolderIcons
			// 
			this.sync_attribute_Toc_UseFolderIcons.AutoSize = true;
			this.sync_attribute_Toc_UseFolderIcons.Location = new System.Drawing.Point( 7, 116 );
			this.sync_attribute_Toc_UseFolderIcons.Name = "sync_attribute_Toc_UseFolderIcons";
			this.sync_attribute_Toc_UseFolderIcons.Size = new System.Drawing.Size( 149, 17 );
			this.sync_attribute_Toc_UseFolderIcons.TabIndex = 4;
			this.sync_attribute_Toc_UseFolderIcons.Text = "Use folder icons for books";
			// 
			// sync_attribute_Toc_AlwaysShowSelection
			// 
			this.sync_attribute_Toc_AlwaysShowSelection.AutoSize = true;
			this.sync_attribute_Toc_AlwaysShowSelection.Location = new System.Drawing.Point( 7, 140 );
			this.sync_attribute_Toc_AlwaysShowSelection.Name = "sync_attribute_Toc_AlwaysShowSelection";
			this.sync_attribute_Toc_AlwaysShowSelection.Size = new System.Drawing.Size( 150, 17 );
			this.sync_attribute_Toc_AlwaysShowSelection.TabIndex = 5;
			this.sync_attribute_Toc_AlwaysShowSelection.Text = "Always show the selection";
			// 
			// sync_attribute_Toc_Border
			// 
			this.sync_attribute_Toc_Border.Controls.Add( this.radioButton3 );
			this.sync_attribute_Toc_Border.Controls.Add( this.radioButton2 );
			this.sync_attribute_Toc_Border.Controls.Add( this.radioButton1 );
			this.sync_attribute_Toc_Border.Location = new System.Drawing.Point( 260, 13 );
			this.sync_attribute_Toc_Border.Name = "sync_attribute_Toc_Border";
			this.sync_attribute_Toc_Border.Size = new System.Drawing.Size( 170, 197 );
			this.sync_attribute_Toc_Border.TabIndex = 1;
			this.sync_attribute_Toc_Border.TabStop = false;
			this.sync_attribute_Toc_Border.Text = "Border Options";
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point( 29, 68 );
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size( 72, 17 );
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Tag = "Fixed3D";
			this.radioButton3.Text = "3D border";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point( 29, 44 );
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size( 89, 17 );
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Tag = "FixedSingle";
			this.radioButton2.Text = "Simple border";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point( 29, 20 );
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size( 72, 17 );
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Tag = "None";
			this.radioButton1.Text = "No border";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_BinaryStorage );
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_LinesBetweenItems );
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_LinesFromRoot );
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_AlwaysShowSelection );
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_PlusMinusSquares );
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_UseFolderIcons );
			this.groupBox2.Controls.Add( this.sync_attribute_Toc_SingleClick );
			this.groupBox2.Location = new System.Drawing.Point( 13, 13 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 241, 197 );
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Options";
			// 
			// sync_attribute_Toc_BinaryStorage
			// 
			this.sync_attribute_Toc_BinaryStorage.AutoSize = true;
			this.sync_attribute_Toc_BinaryStorage.Location = new System.Drawing.Point( 7, 163 );
			this.sync_attribute_Toc_BinaryStorage.Name = "sync_attribute_Toc_BinaryStorage";
			this.sync_attribute_Toc_BinaryStorage.Size = new System.Drawing.Size( 55, 17 );
			this.sync_attribute_Toc_BinaryStorage.TabIndex = 6;
			this.sync_attribute_Toc_BinaryStorage.Text = "Binary";
			// 
			// mTreeView
			// 
			this.mTreeView.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mTreeView.Location = new System.Drawing.Point( 23, 36 );
			this.mTreeView.Name = "mTreeView";
			this.mTreeView.Size = new System.Drawing.Size( 370, 175 );
			this.mTreeView.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox3.Controls.Add( this.mTreeView );
			this.groupBox3.Location = new System.Drawing.Point( 13, 224 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 416, 234 );
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Preview";
			// 
			// HtmlHelpTocOptionsDialog
			// 
			this.AcceptButton = this.mOK;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size( 441, 500 );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.sync_attribute_Toc_Border );
			this.Controls.Add( this.mCancel );
			this.Controls.Add( this.mOK );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 458, 445 );
			this.Name = "HtmlHelpTocOptionsDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "HTML Help TOC Options";
			this.TopMost = true;
			this.sync_attribute_Toc_Border.ResumeLayout( false );
			this.sync_attribute_Toc_Border.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion
	}
}
