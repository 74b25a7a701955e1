/*
 * Shows a toolbar-button editor page that keeps an ordered, selected list of button names beside a
 * grid of the remaining available names, and that also edits a toolbar script. Mode picks the
 * property section (Toolbar or TopicToolbar) and the default list used by every load, save and
 * compare step. Each edit changes SelectedButtonList first and then calls RunButtonsOperation,
 * which writes the list and an EnableCustomLayout flag as one operation and rebuilds both grids
 * from the list. Property values come back in through LoadFromPropertyBag and OnSetPath, which
 * replace the list with the parsed value or the mode's defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlStylesKit;
using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultSkinEditorKit
{	
	/// <summary>
	/// One page class serves four toolbars, and every branch on Mode separates FrameToolbar from
	/// the other three.
	/// </summary>
	public class ToolbarDialogPage : Dialog
	{
		/// <summary>
		/// FrameToolbar reads and writes the Toolbar section with SkinFile.DefaultToolbarButtons.
		/// The other three modes use TopicToolbar, and only ELearningToolbar has its own default
		/// list.
		/// </summary>
		public enum ToolbarDialogPageMode
		{
			FrameToolbar,
			TopicToolbar,
			ELearningToolbar,
			InlineProxyToolbar
		}
		/// <summary>
		/// Set once by the constructor and never changed afterwards.
		/// </summary>
		private ToolbarDialogPageMode mMode = ToolbarDialogPageMode. FrameToolbar;
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Read-only and disabled in the layout, so its text changes only through the Edit dialog
		/// in OnControlClicked.
		/// </summary>
		private System.Windows.Forms.TextBox sync_innerText_Toolbar_Script;
		private System.Windows.Forms.Button mEditScript;
		/// <summary>
		/// Rows are added one per SelectedButtonList entry in order, so a row index here is used
		/// directly as a list index by the move and remove methods.
		/// </summary>
		private TELTATRO.AppKit.CustomDataGridView mButtons;
		private System.Windows.Forms.Button mAdd;
		private System.Windows.Forms.Button mRemove;
		/// <summary>
		/// Lists AllButtonList minus the names already selected and the names LoadAll excludes.
		/// </summary>
		private TELTATRO.AppKit.CustomDataGridView mAll;
		private System.Windows.Forms.Button mUp;
		private System.Windows.Forms.Button mDown;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button mAddSeparator;
		private System.Windows.Forms.Button mRemoveClass;
		private System.Windows.Forms.Button mAddClass;
		private System.Windows.Forms.Button mResetDefaults;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		
		/// <summary>
		/// Defaults to the frame toolbar.
		/// </summary>
		public ToolbarDialogPage() : this( ToolbarDialogPageMode.FrameToolbar ) {}
		
		public ToolbarDialogPage( ToolbarDialogPageMode mode )
		{
			this.InitializeComponent();
			
			// Only the icon buttons get tooltips; their images are loaded later, in OnDialogInit.
			SetToolTip( mAdd, S.Get( 49, "Add item" ) );
			SetToolTip( mRemove, S.Get( 51, "Remove item" ) );
			SetToolTip( mUp, S.Get( 165, "Move item up" ) );
			SetToolTip( mDown, S.Get( 167, "Move item down" ) );
			SetToolTip( mAddSeparator, S.Get( 195, "Add separator" ) );
			SetToolTip( mResetDefaults, S.Get( 181, "Reset to default items" ) );
			SetToolTip( mAddClass, S.Get( 197, "Add custom toolbar item" ) );
			SetToolTip( mRemoveClass, S.Get( 198, "Remove custom toolbar item" ) );
			
			// Must be set before any load or save runs, since each one branches on Mode.
			this.Mode = mode;
			
			// Keeps mAdd vertically centred beside mAll.
			Resize += new EventHandler( OnResize );
		}
		
		/// <summary>
		/// Overwrites the fixed captions set in InitializeComponent with strings from S.
		/// </summary>
		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings();
			
			mEditScript.Text = S.Get( 24, "Edit..." );
			groupBox1.Text = S.Get( 26, "Custom JavaScript to include in Toolbar page:" );
			
			groupBox2.Text = S.Get( 185, "Toolbar Buttons" );
			
 			this.Text = S.Get( 163, "WebHelp Toolbar" );
		}
		
		private ToolbarDialogPageMode Mode
		{
			get
			{
				return mMode;
			}
			set
			{
				mMode = value;
			}
		}
		
		/// <summary>
		/// The cast throws if the caller editor is not a CatapultSkinEditor.
		/// </summary>
		private CatapultSkinEditor SkinEditor
		{
			get
			{
				return ( CatapultSkinEditor )FindCallerEditor();
			}
		}
		
		/// <summary>
		/// Resolved through the caller editor on every access; nothing is cached.
		/// </summary>
		private CatapultSkinFile SkinFile
		{
			get
			{
				return SkinEditor.SkinFile;
			}
		}
		
		private XmlStylesDocument StylesDocument
		{
			get
			{
				return SkinFile.Stylesheet.SourceDocument;
			}
		}
		
		/// <summary>
		/// Snapshot of the ToolbarItem style classes taken in OnDialogInit, which OnDialogVisible
		/// compares against to detect custom items that were added or removed.
		/// </summary>
		private StringList LastToolbarClasses
		{
			get; set;
		}
		
		/// <summary>
		/// True when SelectedButtonList differs from the mode's defaults; SaveToPropertyBag writes
		/// the button list only when it is true.
		/// </summary>
		private Boolean EnableCustomLayout
		{
			get; set;
		}
		
	    /// <summary>
	    /// Every button name for the mode, sorted by LoadAllButtonList.
	    /// </summary>
	    private StringList AllButtonList
		{
	        get; set;
	    }
	    
		/// <summary>
		/// Source of truth for mButtons. It may hold several "Separator" entries, while AddButtons
		/// adds any other name only once.
		/// </summary>
		private StringList SelectedButtonList
		{
			get; set;
		}

		public override DialogPropertyPath GetSyncName( Control c )
		{
			DialogPropertyPath path = base.GetSyncName(c);

			// Topic, e-learning and inline-proxy pages share the controls of the frame page, but their synced
			// values live under TopicToolbar. Example: "innerText/Toolbar/Script" becomes
			// "innerText/TopicToolbar/Script".
			if( Mode != ToolbarDialogPageMode.FrameToolbar )
			{
				// Controls without a sync name yield null, which is returned unchanged.
				if( path != null )
				{
					if( path.TryGetAt( 0 ) == "attribute" || path.TryGetAt( 0 ) == "innerText" )
					{
						if( path.TryGetAt( 1 ) == "Toolbar" )
						{
							path[ 1 ] = "TopicToolbar";
						}
					}
				}
			}

			return path;
		}
		
		/// <summary>
		/// Loads the button icons, takes the class snapshot, fills AllButtonList and gives each
		/// grid its single read-only column.
		/// </summary>
		protected override void OnDialogInit( EventArgs e )
		{
			base.OnDialogInit( e );
			
			mAdd.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/MoveRight.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mRemove.Image = ExternalImageManager.Shared.GetTransparentImage(  new Url( "resources:Images/Commands/EditDeleteCommand.Image.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mUp.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/MoveUp.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mDown.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/MoveDown.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mAddClass.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/AddCustomToolbarItem.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mRemoveClass.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/RemoveCustomToolbarItem.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mAddSeparator.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/AddSeparator.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			mResetDefaults.Image = ExternalImageManager.Shared.GetTransparentImage( new Url( "resources:Images/ResetDefaultItems.bmp", UrlParseOptions.Default, UriKind.RelativeOrAbsolute ), false );
			
			// Taken here so the first OnDialogVisible has something to compare with.
			LastToolbarClasses = StylesDocument.CollectClasses( "ToolbarItem", null );
			LoadAllButtonList();
			
			// Rows change only through this page's buttons, which keeps them aligned index for
			// index with SelectedButtonList.
			mButtons.AllowUserToAddRows = false;
			mButtons.AllowUserToDeleteRows = false;
			mButtons.AllowUserToResizeRows = false;
			mButtons.RowHeadersVisible = false;
			mButtons.GridColor = Color.White;
			mButtons.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			
			DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
			// This is the only column, which is why other methods read Cells[ 0 ].
			c1.Name = "Selected";
			c1.HeaderText = S.Get( 17, "Selected" );
			c1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			c1.Resizable = DataGridViewTriState.False;
			c1.ReadOnly = true;
			mButtons.Columns.Add( c1 );
			
			mButtons.CellDoubleClick += new DataGridViewCellEventHandler( mButtons_CellDoubleClick );
			
			mAll.AllowUserToAddRows = false;
			mAll.AllowUserToDeleteRows = false;
			mAll.AllowUserToResizeRows = false;
			mAll.RowHeadersVisible = false;
			mAll.GridColor = Color.White;
			mAll.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			
			DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
			c2.Name = "Available";
			c2.HeaderText = S.Get( 18, "Available" );
			c2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			c2.Resizable = DataGridViewTriState.False;
			c2.ReadOnly = true;
			mAll.Columns.Add( c2 );
			
			mAll.CellDoubleClick += new DataGridViewCellEventHandler( mAll_CellDoubleClick );
		}
		
		private void OnResize( object sender, EventArgs e )
		{
			Int32 h = mAll.Height; // they are the same height, except the migth have scrollbars, or space for vscrollbars, at any time
			Int32 buttonHeight = mAdd.Height;
			// Integer math: with mAll 308 high and mAdd 23 high, dh = 154 - 11 = 143, so mAdd.Top
			// = mAll.Top + 143.
			Int32 dh = ( h / 2 ) - ( buttonHeight / 2 );
			mAdd.Top = mAll.Top + dh;
		}
		
		private void mAll_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
		{
			// RowIndex is -1 on the header row. The mAdd.Enabled check makes a double-click follow
			// the same rule as the button.
			if( e.RowIndex >= 0 && mAdd.Enabled )
			{
				AddButtons();
			}
		}
		
		private void mButtons_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
		{
			if( e.RowIndex >= 0 && mRemove.Enabled )
			{
				RemoveButtons();
			}
		}
		
		protected override void OnDialogActivated( EventArgs e )
		{
			base.OnDialogActivated( e );
			
			// Rebuilds the available grid on every activation unless the page is in preview mode.
			if( !PreviewMode )
			{
				LoadAll();
			}
		}
		
		protected override void OnDialogVisible( EventArgs e )
		{
			StringList classes = StylesDocument.CollectClasses( "ToolbarItem", null );
			// Only a change in the class list rebuilds AllButtonList and mAll.
			if( !classes.Equals( LastToolbarClasses ) )
			{
				LastToolbarClasses = classes;
				LoadAllButtonList();
				LoadAll();
			}
			
			base.OnDialogVisible( e );
		}
		
		protected override void OnAcceptInput( EventArgs e )
		{
			base.OnAcceptInput( e );
		}
		
		/// <summary>
		/// Returns true for the controls handled here and passes the rest to the base class.
		/// </summary>
		protected override Boolean OnControlClicked( Control c )
		{
			if( c == mEditScript )
			{
			    // The script is edited on a copy in a modal dialog and written back only on OK,
			    // and then handed to RunOperation so that the change is applied.
			    using( ToolbarScriptDialog d = new ToolbarScriptDialog() ) {
			    	d.Script.Text = sync_innerText_Toolbar_Script.Text;
			    	if( d.Run( this ) == DialogResult.OK ) {
			    		sync_innerText_Toolbar_Script.Text = d.Script.Text;
			    		RunOperation( sync_innerText_Toolbar_Script );
			    	}
			    }
			    
				return true;
			}
			else if( c == mAdd )
			{
				AddButtons();
				return true;
			}
			else if( c == mRemove )
			{
				RemoveButtons();
				return true;
			}
			else if( c == mUp )
			{
				MoveUp();
				return true;
			}
			else if( c == mDown )
			{
				MoveDown();
				return true;
			}
			else if( c == mAddSeparator )
			{
				AddSeparator();
				return true;
			}
			else if( c == mResetDefaults )
			{
				ResetDefaults();
				return true;
			}
			else if( c == mAddClass )
			{
				SkinEditor.AddClass( this, "ToolbarItem" );
				// Refreshes the enabled states after the class change.
				OnUpdateUI( c );
				return true;
			}
			else if( c == mRemoveClass )
			{
				RemoveClass();
				OnUpdateUI( c );
				return true;
			}
			
			return base.OnControlClicked( c );
		}
		
		protected override void OnUpdateUI( Control c )
		{
			base.OnUpdateUI( c );
			
			// Up and down need exactly one selected row that is not at the matching end. With 5
			// rows and row 4 selected, 4 < 4 is false, so mDown is disabled.
			mUp.Enabled = mButtons.SelectedRows.Count == 1 && mButtons.SelectedRows[ 0 ].Index > 0;
			mDown.Enabled = mButtons.SelectedRows.Count == 1 && mButtons.SelectedRows[ 0 ].Index < mButtons.Rows.Count - 1;
			mAdd.Enabled = mAll.SelectedRows.Count > 0;
			mRemove.Enabled = mButtons.SelectedRows.Count > 0;
			
			// mRemoveClass is enabled only when exactly one available row is selected and a
			// ToolbarItem style class with that name exists in the stylesheet.
			if( mAll.SelectedRows.Count == 1 )
			{
				if( mAll.SelectedRows[ 0 ].Cells[ 0 ].Value != null )
				{
					String name = mAll.SelectedRows[ 0 ].Cells[ 0 ].Value.ToString();
					XmlNode style = SkinFile.Stylesheet.SourceDocument.LookupStyleClass( new XmlStyleSelector( "ToolbarItem", name ), null );
					mRemoveClass.Enabled = style != null;
				}
			}
			else
			{
				mRemoveClass.Enabled = false;
			}
		}
		
		/// <summary>
		/// Picks the frame list or the topic list by Mode and sorts it for display.
		/// </summary>
		public void LoadAllButtonList()
		{
			if( Mode == ToolbarDialogPageMode.FrameToolbar )
			{
				AllButtonList = SkinFile.AllToolbarButtons;
			}
			else
			{
				AllButtonList = SkinFile.AllTopicToolbarButtons;
			}

		    AllButtonList.Sort();
		}
		
		/// <summary>
		/// Reads SelectedButtonList, so that list must already be set. Layout is suspended while
		/// the rows are rebuilt.
		/// </summary>
		public void LoadAll()
		{
			mAll.SuspendLayout();
			
			ClearList( mAll );
			foreach( String button in AllButtonList )
			{
				if( !SelectedButtonList.Contains( button ) && button != "AutoSyncTOC" && button != "SyncTOC" && button != "TopicRatingsEmpty" ) //EXCEPTION (AutoSyncTOC and SyncTOC, not used anymore)
				{
					AddRow( mAll, button );
				}
			}
			
			mAll.ResumeLayout( true );
		}
		
		/// <summary>
		/// Adds one row per entry, duplicates included, so row i is list entry i. Filler and
		/// Separator rows are shown in italics.
		/// </summary>
		protected void LoadButtons( StringList slist )
		{
			mButtons.SuspendLayout();
			
			ClearList( mButtons );
			foreach( String button in slist )
			{
				DataGridViewRow r = AddRow( mButtons, button );
				if( button == "Filler" || button == "Separator" )
				{
					r.DefaultCellStyle.Font = new Font( mButtons.DefaultCellStyle.Font, FontStyle.Italic );
				}
			}
			
			mButtons.ResumeLayout( true );
		}
		
		/// <summary>
		/// Inserts the picked names before the first entry of mButtons.SelectedRows, or at index 0
		/// when nothing is selected. With [A,B,C], B selected and X,Y picked, the list becomes
		/// [A,X,Y,B,C] and rows 1 and 2 end up selected.
		/// </summary>
		protected void AddButtons()
		{
			int i = 0;
			int n = 0;
			
			if( mButtons.SelectedRows.Count > 0 )
			{
				i = mButtons.SelectedRows[ 0 ].Index;
			}
			
			int row_index = i;
			
			foreach( DataGridViewRow r in mAll.SelectedRows )
			{
				String name = r.Cells[ 0 ].Value.ToString();
				// A Separator may be added again and again; any other name already in the list is
				// skipped and not counted in n.
				if( name == "Separator" || !SelectedButtonList.Contains( name ) )
				{
					SelectedButtonList.Insert( i, name );
					i++;
					n++;
				}
			}
			
			if( n > 0 )
			{
				int s = mAll.SelectedRows[ 0 ].Index; // save the index of the original selected row in the list of available buttons
				
				RunButtonsOperation( S.Get( 19, "Add Buttons" ) );
				
				mButtons.ClearSelection();
				for( int j = 0; j < n; j++ )
				{
					mButtons.Rows[ row_index + j ].Selected = true;
				}
				
				// After the rebuild mAll has fewer rows, so s is clamped. With 3 rows and row 2
				// added, s = min(2, 1) = 1; if mAll is now empty, nothing is selected.
				s = Math.Min( s, mAll.Rows.Count - 1 );
				
				if( mAll.Rows.Count > 0 )
				{
					mAll.ClearSelection();
					mAll.Rows[ s ].Selected = true;
				}
			}
		}
		
		/// <summary>
		/// Inserts before the selected row, or at the top, and then selects the new row, which sits
		/// at the same index after the rebuild.
		/// </summary>
		protected void AddSeparator()
		{
			int i = 0;
			
			if( mButtons.SelectedRows.Count > 0 )
			{
				i = mButtons.SelectedRows[ 0 ].Index;
			}
			
			SelectedButtonList.Insert( i, "Separator" );
			
			RunButtonsOperation( S.Get( 199, "Add Separator" ) );
							
			mButtons.ClearSelection();
			mButtons.Rows[ i ].Selected = true;
		}
		
		/// <summary>
		/// Needs at least one selected row; the enabled state of mRemove and the check in the
		/// double-click handler ensure this.
		/// </summary>
		protected void RemoveButtons()
		{
			int s = mButtons.SelectedRows[ 0 ].Index; // save the index of the first selected row within the list of the selected buttons
			// Removing the highest index first keeps the lower indices valid. Removing rows 1 and
			// 3 from [A,B,C,D,E] takes D, then B, and leaves [A,C,E].
			foreach( DataGridViewRow r in mButtons.SelectedRowsSortedReverse )
			{
				SelectedButtonList.RemoveAt( r.Index );
			}
			
			RunButtonsOperation( S.Get( 20, "Remove Buttons" ) );
			
			// Clamped because the grid has shrunk; if every row was removed, nothing is selected.
			s = Math.Min( s, mButtons.Rows.Count - 1 );
			if( mButtons.Rows.Count > 0 )
			{
				mButtons.ClearSelection();
				mButtons.Rows[ s ].Selected = true;
			}
		}
		
		/// <summary>
		/// Uses the same per-mode defaults as RunButtonsOperation, which then compares the list
		/// with them.
		/// </summary>
		protected void ResetDefaults()
		{
			if( Mode == ToolbarDialogPageMode.FrameToolbar )
			{
				SelectedButtonList = SkinFile.DefaultToolbarButtons;
			}
			else
			{
				// E-learning pages reset to their own defaults, the others to the topic defaults.
				SelectedButtonList = Mode == ToolbarDialogPageMode.ELearningToolbar ? CatapultSkinFile.DefaultELearningToolbarButtons : CatapultSkinFile.DefaultTopicToolbarButtons;
			}
			
			RunButtonsOperation( S.Get( 188, "Reset to Defaults" ) );
		}
		
		/// <summary>
		/// Needs exactly one selected row in mAll, which is the only case where mRemoveClass is
		/// enabled. Removes the ToolbarItem style class of that name as one operation.
		/// </summary>
		protected void RemoveClass()
		{
			String s = mAll.SelectedRows[ 0 ].Cells[ 0 ].Value.ToString();
			Operation op = FindCallerEditor().StartOperation( S.Get( 202, "Remove Class" ) );
			RemoveStyleChange c = new RemoveStyleChange( "ToolbarItem", s );
			op.AddChange( c );
			op.Run();
		}
		
		/// <summary>
		/// Needs index &gt; 0. Moves by inserting a copy and then removing the original: [A,B,C] at
		/// index 2 becomes [A,C,B,C] and then [A,C,B].
		/// </summary>
		protected void MoveUp()
		{
			int index = mButtons.SelectedRows[ 0 ].Index;
			
			SelectedButtonList.Insert( index - 1, SelectedButtonList[ index ] );
			SelectedButtonList.RemoveAt( index + 1 );
			
			SuspendUpdateUI();
			RunButtonsOperation( S.Get( 21, "Move Up" ) );
			mButtons.ClearSelection();
			mButtons.Rows[ index - 1 ].Selected = true;
			ResumeUpdateUI();
		}
		
		/// <summary>
		/// Needs index &lt; count - 1. Inserts at index + 2 so the copy lands after the next entry:
		/// [A,B,C] at index 0 becomes [A,B,A,C] and then [B,A,C].
		/// </summary>
		protected void MoveDown()
		{
			int index = mButtons.SelectedRows[ 0 ].Index;
			
			SelectedButtonList.Insert( index + 2, SelectedButtonList[ index ] );
			SelectedButtonList.RemoveAt( index );
			
			SuspendUpdateUI();
			RunButtonsOperation( S.Get( 22, "Move Down" ) );
			mButtons.ClearSelection();
			mButtons.Rows[ index + 1 ].Selected = true;
			ResumeUpdateUI();
		}
		
		/// <summary>
		/// Shared commit path for every list edit. Callers reselect rows by index after it returns,
		/// which relies on LoadButtons rebuilding rows in list order.
		/// </summary>
		protected void RunButtonsOperation( String pretty )
		{
			String sectionPath = null;
			StringList defaultButtons = null;
			
			if( Mode == ToolbarDialogPageMode.FrameToolbar )
			{
				sectionPath = "attribute/Toolbar";
				defaultButtons = SkinFile.DefaultToolbarButtons;
			}
			else
			{
				sectionPath = "attribute/TopicToolbar";
				defaultButtons = Mode == ToolbarDialogPageMode.ELearningToolbar ? CatapultSkinFile.DefaultELearningToolbarButtons : CatapultSkinFile.DefaultTopicToolbarButtons;
			}
			
			// Recomputed on every commit, so a list that matches the defaults stops counting as a
			// custom layout.
			EnableCustomLayout = !SelectedButtonList.Equals( defaultButtons );
			
			PropertyBag bag = new PropertyBag();
			bag[ sectionPath + "/EnableCustomLayout" ] = Value.GetStringValue( EnableCustomLayout ); //eg, "attribute/Toolbar/EnableCustomLayout"
			bag[ sectionPath + "/Buttons" ] = SelectedButtonList.Save( "|" ); //eg, "attribute/Toolbar/Buttons"
			
			// Keys here use "/" separators. Frame mode with [Back, Separator, Print] stores
			// "Back|Separator|Print" under attribute/Toolbar/Buttons.
			RunOperation( bag, pretty );
			
			// Grids are rebuilt before each OnUpdateUI call so that the enable rules see the new
			// rows.
			LoadButtons( SelectedButtonList );
			OnUpdateUI( mButtons );
			LoadAll();
			OnUpdateUI( mAll );
		}
		
		/// <summary>
		/// Bag keys here use "_" separators. A missing or false flag selects the mode's defaults;
		/// otherwise the stored names are split on '|'.
		/// </summary>
		protected override void LoadFromPropertyBag( PropertyBag bag )
		{
			base.LoadFromPropertyBag( bag );
			
			String bagPath = null;
			StringList defaultButtons = null;
			
			if( Mode == ToolbarDialogPageMode.FrameToolbar )
			{
				bagPath = "attribute_Toolbar";
				defaultButtons = SkinFile.DefaultToolbarButtons;
			}
			else if( Mode == ToolbarDialogPageMode.ELearningToolbar )
			{
				bagPath = "attribute_TopicToolbar";
				defaultButtons = CatapultSkinFile.DefaultELearningToolbarButtons;
			}
			else
			{
				bagPath = "attribute_TopicToolbar";
				defaultButtons = CatapultSkinFile.DefaultTopicToolbarButtons;
			}
			
			Object customLayoutValue = bag[ bagPath + "_EnableCustomLayout" ]; //eg, "attribute_Toolbar_EnableCustomLayout"
			EnableCustomLayout = customLayoutValue != null && Value.GetBooleanValue( customLayoutValue, false );
			
			if( !EnableCustomLayout )
			{
				SelectedButtonList = defaultButtons;
			}
			else
			{
				String buttonNames = ( String )bag[ bagPath + "_Buttons" ];
				SelectedButtonList = new StringList( buttonNames, '|', false );
			}
			
			LoadButtons( SelectedButtonList );
		}
		
		public override void SaveToPropertyBag( PropertyBag bag )
		{
			// A default layout writes no button list here.
			if( EnableCustomLayout )
			{
				String bagKey = null;
				
				if( Mode == ToolbarDialogPageMode.FrameToolbar )
				{
					bagKey = "attribute_Toolbar_Buttons";
				}
				else
				{
					bagKey = "attribute_TopicToolbar_Buttons";
				}
				
				// Reads the names back from the grid rows, which match SelectedButtonList because
				// the grid is rebuilt from it after every change.
				bag[ bagKey ] = GetList( mButtons ).Save( "|" );
			}
			
			base.SaveToPropertyBag( bag );
		}
		
		/// <summary>
		/// Handles only the Buttons path of the mode's own section; for example,
		/// attribute/TopicToolbar/Buttons in frame mode goes to the base class. It returns without
		/// calling the base class once it has handled the value.
		/// </summary>
		protected override void OnSetPath( PropertyPath path, Object val )
		{
			if( path.TryGetAt( 0 ) == "attribute" )
			{
				if( path.TryGetAt( 1 ) == ( Mode == ToolbarDialogPageMode.FrameToolbar ? "Toolbar" : "TopicToolbar" ) )
				{
					if( path.TryGetAt( 2 ) == "Buttons" )
					{
						// A null value means no stored list, so the mode's defaults are used.
						if( val == null )
						{
							if( Mode == ToolbarDialogPageMode.FrameToolbar )
							{
								SelectedButtonList = SkinFile.DefaultToolbarButtons;
							}
							else if( Mode == ToolbarDialogPageMode.TopicToolbar || Mode == ToolbarDialogPageMode.InlineProxyToolbar )
							{
								SelectedButtonList = CatapultSkinFile.DefaultTopicToolbarButtons;
							}
							else if( Mode == ToolbarDialogPageMode.ELearningToolbar )
							{
								SelectedButtonList = CatapultSkinFile.DefaultELearningToolbarButtons;
							}
						}
						else
						{
							SelectedButtonList = new StringList( ( String )val, '|', false );
						}
							
						LoadButtons( SelectedButtonList );
						LoadAll();
						
						StringList defaultButtons = null;
						if( Mode == ToolbarDialogPageMode.FrameToolbar )
						{
							defaultButtons = SkinFile.DefaultToolbarButtons;
						}
						else
						{
							defaultButtons = Mode == ToolbarDialogPageMode.ELearningToolbar ? CatapultSkinFile.DefaultELearningToolbarButtons : CatapultSkinFile.DefaultTopicToolbarButtons;
						}
						
						// Recomputed so that a later SaveToPropertyBag matches the value just set.
						EnableCustomLayout = !SelectedButtonList.Equals( defaultButtons );
						
						return;
					}
				}
			}
			
			base.OnSetPath( path, val );
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Lays out a split container: the left side holds mAll, a centre column holding mAdd, and
		/// mButtons, with button rows underneath; the right side holds the script box and its Edit
		/// button.
		/// </summary>
		private void InitializeComponent()
		{
			System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
			System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
			this.sync_innerText_Toolbar_Script = new System.Windows.Forms.TextBox();
			this.mEditScript = new System.Windows.Forms.Button();
			this.mButtons = new TELTATRO.AppKit.CustomDataGridView();
			this.mAdd = new System.Windows.Forms.Button();
			this.mRemove = new System.Windows.Forms.Button();
			this.mAll = new TELTATRO.AppKit.CustomDataGridView();
			this.mUp = new System.Windows.Forms.Button();
			this.mDown = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.mAddSeparator = new System.Windows.Forms.Button();
			this.mResetDefaults = new System.Windows.Forms.Button();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.mAddClass = new System.Windows.Forms.Button();
			this.mRemoveClass = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.mButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAll)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// sync_innerText_Toolbar_Script
			// 
			this.sync_innerText_Toolbar_Script.AcceptsReturn = true;
			this.sync_innerText_Toolbar_Script.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.sync_innerText_Toolbar_Script.Enabled = false;
			this.sync_innerText_Toolbar_Script.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sync_innerText_Toolbar_Script.Location = new System.Drawing.Point(11, 28);
			this.sync_innerText_Toolbar_Script.Multiline = true;
			this.sync_innerText_Toolbar_Script.Name = "sync_innerText_Toolbar_Script";
			this.sync_innerText_Toolbar_Script.ReadOnly = true;
			this.sync_innerText_Toolbar_Script.Size = new System.Drawing.Size(237, 306);
			this.sync_innerText_Toolbar_Script.TabIndex = 0;
			this.sync_innerText_Toolbar_Script.WordWrap = false;
			// 
			// mEditScript
			// 
			this.mEditScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mEditScript.Location = new System.Drawing.Point(10, 340);
			this.mEditScript.Name = "mEditScript";
			this.mEditScript.Size = new System.Drawing.Size(80, 23);
			this.mEditScript.TabIndex = 1;
			this.mEditScript.Text = "Edit...";
			this.mEditScript.UseVisualStyleBackColor = true;
			// 
			// mButtons
			// 
			this.mButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mButtons.AutoCommitCheckBoxes = false;
			this.mButtons.AutoPatchHeaderCellsWithNonBreakingSpaces = true;
			this.mButtons.AutoSaveSettings = true;
			this.mButtons.AutoSelectOnRightClick = true;
			this.mButtons.BackgroundColor = System.Drawing.Color.White;
			this.mButtons.BorderColor = System.Drawing.Color.DarkGray;
			this.mButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mButtons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mButtons.DisplayRowIndeces = false;
			this.mButtons.HandleClipboardCommands = true;
			this.mButtons.InLoadValue = 0;
			this.mButtons.KeySearchColumnIndex = 0;
			this.mButtons.ListValueColumn = null;
			this.mButtons.Location = new System.Drawing.Point(202, 3);
			this.mButtons.Name = "mButtons";
			this.mButtons.RemoveRowsOnDelete = false;
			this.mButtons.RemoveSelectedRowsOnDelete = false;
			stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
			stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
			stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
			this.mButtons.RowIndexFormat = stringFormat1;
			this.mButtons.RowIndexFormatRightMargin = 5;
			this.mButtons.SaveColumnOrder = true;
			this.mButtons.SaveUniqueColumnOrder = true;
			this.mButtons.ShowColumnHeaderContextMenu = false;
			this.mButtons.Size = new System.Drawing.Size(157, 308);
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
			// mAdd
			// 
			this.mAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mAdd.Location = new System.Drawing.Point(3, 142);
			this.mAdd.MaximumSize = new System.Drawing.Size(26, 23);
			this.mAdd.MinimumSize = new System.Drawing.Size(26, 23);
			this.mAdd.Name = "mAdd";
			this.mAdd.Size = new System.Drawing.Size(26, 23);
			this.mAdd.TabIndex = 3;
			this.mAdd.UseVisualStyleBackColor = true;
			// 
			// mRemove
			// 
			this.mRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mRemove.Location = new System.Drawing.Point(61, 3);
			this.mRemove.Name = "mRemove";
			this.mRemove.Size = new System.Drawing.Size(23, 23);
			this.mRemove.TabIndex = 7;
			this.mRemove.UseVisualStyleBackColor = true;
			// 
			// mAll
			// 
			this.mAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mAll.AutoCommitCheckBoxes = false;
			this.mAll.AutoPatchHeaderCellsWithNonBreakingSpaces = true;
			this.mAll.AutoSaveSettings = true;
			this.mAll.AutoSelectOnRightClick = true;
			this.mAll.BackgroundColor = System.Drawing.Color.White;
			this.mAll.BorderColor = System.Drawing.Color.DarkGray;
			this.mAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mAll.DisplayRowIndeces = false;
			this.mAll.HandleClipboardCommands = true;
			this.mAll.InLoadValue = 0;
			this.mAll.KeySearchColumnIndex = 0;
			this.mAll.ListValueColumn = null;
			this.mAll.Location = new System.Drawing.Point(3, 3);
			this.mAll.Name = "mAll";
			this.mAll.RemoveRowsOnDelete = false;
			this.mAll.RemoveSelectedRowsOnDelete = false;
			stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
			stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
			stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
			this.mAll.RowIndexFormat = stringFormat2;
			this.mAll.RowIndexFormatRightMargin = 5;
			this.mAll.SaveColumnOrder = true;
			this.mAll.SaveUniqueColumnOrder = true;
			this.mAll.ShowColumnHeaderContextMenu = false;
			this.mAll.Size = new System.Drawing.Size(157, 308);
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
			// mUp
			// 
			this.mUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mUp.Location = new System.Drawing.Point(3, 3);
			this.mUp.Name = "mUp";
			this.mUp.Size = new System.Drawing.Size(23, 23);
			this.mUp.TabIndex = 5;
			this.mUp.UseVisualStyleBackColor = true;
			// 
			// mDown
			// 
			this.mDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mDown.Location = new System.Drawing.Point(32, 3);
			this.mDown.Name = "mDown";
			this.mDown.Size = new System.Drawing.Size(23, 23);
			this.mDown.TabIndex = 6;
			this.mDown.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.mEditScript);
			this.groupBox1.Controls.Add(this.sync_innerText_Toolbar_Script);
			this.groupBox1.Location = new System.Drawing.Point(3, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(12);
			this.groupBox1.Size = new System.Drawing.Size(263, 373);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Custom JavaScript to include in Toolbar page:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.tableLayoutPanel1);
			this.groupBox2.Location = new System.Drawing.Point(3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(12);
			this.groupBox2.Size = new System.Drawing.Size(380, 372);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Toolbar Buttons";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.mAll, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.mButtons, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 17);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(362, 346);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.mAdd, 0, 1);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(166, 3);
			this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(30, 30);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(30, 308);
			this.tableLayoutPanel2.TabIndex = 4;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.Controls.Add(this.mUp);
			this.flowLayoutPanel1.Controls.Add(this.mDown);
			this.flowLayoutPanel1.Controls.Add(this.mRemove);
			this.flowLayoutPanel1.Controls.Add(this.mAddSeparator);
			this.flowLayoutPanel1.Controls.Add(this.mResetDefaults);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(202, 317);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(157, 26);
			this.flowLayoutPanel1.TabIndex = 4;
			// 
			// mAddSeparator
			// 
			this.mAddSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mAddSeparator.Location = new System.Drawing.Point(90, 3);
			this.mAddSeparator.Name = "mAddSeparator";
			this.mAddSeparator.Size = new System.Drawing.Size(23, 23);
			this.mAddSeparator.TabIndex = 8;
			this.mAddSeparator.UseVisualStyleBackColor = true;
			// 
			// mResetDefaults
			// 
			this.mResetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mResetDefaults.Location = new System.Drawing.Point(119, 3);
			this.mResetDefaults.Name = "mResetDefaults";
			this.mResetDefaults.Size = new System.Drawing.Size(23, 23);
			this.mResetDefaults.TabIndex = 9;
			this.mResetDefaults.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel2.Controls.Add(this.mAddClass);
			this.flowLayoutPanel2.Controls.Add(this.mRemoveClass);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 317);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(157, 26);
			this.flowLayoutPanel2.TabIndex = 5;
			// 
			// mAddClass
			// 
			this.mAddClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mAddClass.Location = new System.Drawing.Point(3, 3);
			this.mAddClass.Name = "mAddClass";
			this.mAddClass.Size = new System.Drawing.Size(23, 23);
			this.mAddClass.TabIndex = 1;
			this.mAddClass.UseVisualStyleBackColor = true;
			// 
			// mRemoveClass
			// 
			this.mRemoveClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mRemoveClass.Location = new System.Drawing.Point(32, 3);
			this.mRemoveClass.Name = "mRemoveClass";
			this.mRemoveClass.Size = new System.Drawing.Size(23, 23);
			this.mRemoveClass.TabIndex = 2;
			this.mRemoveClass.UseVisualStyleBackColor = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(6, 2);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.AutoScrollMinSize = new System.Drawing.Size(350, 350);
			this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.AutoScrollMinSize = new System.Drawing.Size(240, 350);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer1.Size = new System.Drawing.Size(659, 378);
			this.splitContainer1.SplitterDistance = 386;
			this.splitContainer1.TabIndex = 2;
			// 
			// ToolbarDialogPage
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(600, 380);
			this.ClientSize = new System.Drawing.Size(677, 392);
			this.Controls.Add(this.splitContainer1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(100, 100);
			this.Name = "ToolbarDialogPage";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "WebHelp Toolbar";
			((System.ComponentModel.ISupportInitialize)(this.mButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAll)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
