/*
 * A Windows Forms dialog page edits skin community settings, mainly the ordered list of user
 * profile fields kept in the attribute_FeedbackUserProfileItems value as one "|"-joined string.
 * SelectedButtonList holds the working order and the mButtons grid shows it row for row, while
 * mAll shows every known field not yet chosen. The add, remove, move and reset actions change
 * SelectedButtonList and then go through RunButtonsOperation, which records the new string with
 * RunOperation and rebuilds both grids. Username and EmailAddress are kept in the chosen list:
 * loading inserts them if absent, and the remove paths refuse them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;
using TELTATRO.AppKit;

namespace TELTATRO.CatapultSkinEditorKit
{
  /// <summary>
  /// UserProfileDialogPage
  /// </summary>
  public class FeedbackUserProfileDialogPage : Dialog
  {
    /// <summary>
    /// Cache for AllButtonList; it stays null until the property is first read, and after that the
    /// same list is returned for the life of the page.
    /// </summary>
    StringList mAllButtonList=null;
    private System.ComponentModel.IContainer components;
    private TELTATRO.AppKit.CustomDataGridView mButtons;
    private TELTATRO.AppKit.CustomDataGridView mAll;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox sync_attribute_CommentsInTopic;
    private System.Windows.Forms.Button mDown;
    private System.Windows.Forms.Button mUp;
    private System.Windows.Forms.Button mAdd;
    private System.Windows.Forms.Button mRemove;
    private System.Windows.Forms.Button mResetDefaults;
    private System.Windows.Forms.CheckBox sync_attribute_DisplayNotificationOptions;
    private System.Windows.Forms.CheckBox sync_attribute_DisplayCommunitySearchResults;
    private System.Windows.Forms.NumericUpDown sync_attribute_CommunitySearchResultsCount;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox feedbackGroupBox;
    private System.Windows.Forms.GroupBox pulseGroupBox;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

    public FeedbackUserProfileDialogPage()
    {
      // This call is required by the Windows Form Designer.
      this.InitializeComponent();

      this.SetToolTip(mAdd,S.Get(49,"Add item"));
      this.SetToolTip(mRemove,S.Get(51,"Remove item"));
      this.SetToolTip(mUp,S.Get(165,"Move item up"));
      this.SetToolTip(mDown,S.Get(167,"Move item down"));
      this.SetToolTip(mResetDefaults,S.Get(181,"Reset to default items"));
      // OnResize keeps the add button centred against the available grid whenever the page is
      // resized.
      this.Resize += new EventHandler(OnResize);
    }

    public override void InitLocalizedStrings()
    {
      base.InitLocalizedStrings ();
      label1.Text=S.Get(180,"If you're using TorbeTra Feedback, you can customize which fields are included in the user registration dialog. You can modify the styles of these items (including making specific fields required) by using the FeedbackUserProfileItem style in the Styles tab.");
      sync_attribute_CommentsInTopic.Text=S.Get(189,"Display topic comments at the end of each topic"); 
      this.Text=S.Get(214,"Community");
      sync_attribute_DisplayNotificationOptions.Text=S.Get(99,"Display notification options to users"); 
      sync_attribute_DisplayCommunitySearchResults.Text=S.Get(153,"Display community search results"); 
      label2.Text=S.Get(133,"Number of community search results");
      pulseGroupBox.Text=S.Get(217,"Pulse");
      feedbackGroupBox.Text=S.Get(216,"Comments");
      groupBox2.Text=S.Get(215,"Feedback");
    }

    CatapultSkinFile SkinFile
    {
      get
      {
        // The page expects its caller editor to be a CatapultSkinEditor, so this cast throws for
        // any other editor type.
        CatapultSkinEditor ce=(CatapultSkinEditor)this.FindCallerEditor();
        return ce.SkinFile;
      }
    }

    StringList  AllButtonList 
    {
      get
      {
        // The field list is built once from the editor's document and then reused, so later
        // stylesheet edits are not picked up while this page instance lives.
        if (mAllButtonList==null)
        {
          CatapultSkinEditor ce=(CatapultSkinEditor)this.FindCallerEditor();

          var skinDocument = ce.Document;

          // The skin's own Stylesheet element is combined below with the built-in FeedbackSkin
          // style definition, so classes from either source are collected.
          XmlStylesDocument xsd=new XmlStylesDocument();
          xsd.Load(XmlNodeWrapper.AcquireChild(skinDocument.DocumentElement,"Stylesheet"));

          XmlStylesDocument xsdSrc=new XmlStylesDocument();
          Url xssdefUrl = new Url("resources:Stylesheets/FeedbackSkin.xmlstylesdef", UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
          xsdSrc.Load(xssdefUrl);

          var combinedStylesDocument= new XmlComputedStylesDocument(xsdSrc,xsd);
          // Every FeedbackUserProfileItem class name becomes a selectable field; the two required
          // fields are taken out so they never appear as available, and the rest are sorted by
          // name.
          mAllButtonList = combinedStylesDocument.CollectClasses("FeedbackUserProfileItem",null);
          // remove username and emailaddress
          mAllButtonList.Remove("Username");
          mAllButtonList.Remove("EmailAddress");
          mAllButtonList.Sort();
        }
        return mAllButtonList;
      }
    }
    
    /// <summary>
    /// Working list of chosen field names; after LoadButtons its index i matches mButtons row i,
    /// which RemoveButtons, MoveUp and MoveDown depend on.
    /// </summary>
    StringList SelectedButtonList {get;set;} 
    
    protected override void OnDialogInit(EventArgs e)
    {
      base.OnDialogInit (e);
      mAdd.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/MoveRight.bmp",UrlParseOptions.Default,UriKind.RelativeOrAbsolute),false);
      mRemove.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/Commands/EditDeleteCommand.Image.bmp",UrlParseOptions.Default,UriKind.RelativeOrAbsolute),false);
      mUp.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/MoveUp.bmp",UrlParseOptions.Default,UriKind.RelativeOrAbsolute),false);
      mDown.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/MoveDown.bmp",UrlParseOptions.Default,UriKind.RelativeOrAbsolute),false);
      mResetDefaults.Image = ExternalImageManager.Shared.GetTransparentImage(new Url("resources:Images/ResetDefaultItems.bmp",UrlParseOptions.Default,UriKind.RelativeOrAbsolute),false);
       
      mButtons.AllowUserToAddRows=false;
      mButtons.AllowUserToDeleteRows=false;
      mButtons.AllowUserToResizeRows=false;
      mButtons.RowHeadersVisible=false;
      mButtons.GridColor=Color.White;
      mButtons.SelectionMode=System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      
      var selectedButtonColumn=new System.Windows.Forms.DataGridViewTextBoxColumn();
      selectedButtonColumn.Name="Selected";
      selectedButtonColumn.HeaderText=S.Get(17,"Selected");
      selectedButtonColumn.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      selectedButtonColumn.Resizable=System.Windows.Forms.DataGridViewTriState.False;
      selectedButtonColumn.ReadOnly=true;
      mButtons.Columns.Add(selectedButtonColumn);
      mButtons.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(mButtons_CellDoubleClick);      
      
      
      mAll.AllowUserToAddRows=false;
      mAll.AllowUserToDeleteRows=false;
      mAll.AllowUserToResizeRows=false;
      mAll.RowHeadersVisible=false;
      mAll.GridColor=Color.White;
      mAll.SelectionMode=System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

      var availableButtonColumn=new System.Windows.Forms.DataGridViewTextBoxColumn();
      availableButtonColumn.Name="Available";
      availableButtonColumn.HeaderText=S.Get(18,"Available");
      availableButtonColumn.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      availableButtonColumn.Resizable=System.Windows.Forms.DataGridViewTriState.False;
      availableButtonColumn.ReadOnly=true;
      mAll.Columns.Add(availableButtonColumn);
      mAll.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(mAll_CellDoubleClick);
      // The Feedback group box is hidden when the skin is a feedback skin file whose component
      // type is User.
      if (SkinFile.SkinType==SkinType.FeedbackSkinFile && SkinFile.ComponentType==ComponentType.User)
      {
        this.groupBox2.Visible=false;
      }
      
    }
    
    void OnResize(object sender,System.EventArgs e)
    {
      var height=mAll.Height;
      var bheight=mAdd.Height;
      
      // Integer halves centre the button: a grid height of 203 and button height of 23 give 101 -
      // 11 = 90, so mAdd.Top becomes mAll.Top + 90.
      var offset=(height/2)-(bheight/2);
      
      mAdd.Top=mAll.Top+offset;
    }
    
    void mAll_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      // RowIndex is -1 for the column header, so a header double-click is ignored; checking
      // mAdd.Enabled applies the same rule as the button.
      if (e.RowIndex>=0 && mAdd.Enabled)
      {
        this.AddButtons();
      }
    }
    
    void mButtons_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      // Double-clicking a chosen row removes only when the remove button is enabled, which
      // OnUpdateUI turns off for a single required field.
      if (e.RowIndex>=0 && mRemove.Enabled)
      {
        this.RemoveButtons();
      }
    }
    
    protected override void OnDialogActivated (EventArgs e)
    {
      base.OnDialogActivated (e);
      // LoadAll reads SelectedButtonList, so it needs LoadFromPropertyBag or OnSetPath to have set
      // that list first.
      if (!PreviewMode)
      {
        this.LoadAll();
      }
    }
    
    protected override void OnDialogVisible (EventArgs e)
    {
      base.OnDialogVisible (e);
    }

    protected override void OnAcceptInput (EventArgs e)
    {
      base.OnAcceptInput (e);
    }

    /// <summary>
    /// Returns true when the click was handled here; any other control goes to the base class.
    /// </summary>
    protected override bool OnControlClicked (Control c)
    {
      if (c==mAdd)
      {
        this.AddButtons();
        return true;
      }
      else if (c==mRemove)
      {
        this.RemoveButtons();
        return true;
      }
      else if (c==mUp)
      {
        this.MoveUp();
        return true;
      }
      else if (c==mDown)
      {
        this.MoveDown();
        return true;
      }
      else if (c==mResetDefaults)
      {
        this.ResetDefaults();
        return true;
      }
      return base.OnControlClicked (c);
    }
    
    protected override void OnUpdateUI(Control c)
    {
      base.OnUpdateUI(c);
      
      // The result count can only be edited while community search results are turned on.
      sync_attribute_CommunitySearchResultsCount.Enabled=sync_attribute_DisplayCommunitySearchResults.Checked;
      
      // Up needs exactly one chosen row that is not first; down needs exactly one that is not
      // last.
      mUp.Enabled=(mButtons.SelectedRows.Count==1 && mButtons.SelectedRows[0].Index>0);
      mDown.Enabled=(mButtons.SelectedRows.Count==1 && mButtons.SelectedRows[0].Index<mButtons.Rows.Count-1);
      mAdd.Enabled=(mAll.SelectedRows.Count>0);
      mRemove.Enabled=(mButtons.SelectedRows.Count>0);
      // With a multi-row selection remove stays enabled even if it includes a required field;
      // RemoveButtons skips those rows instead.
      if (mRemove.Enabled && mButtons.SelectedRows.Count==1)
      {
        string val = (string)mButtons.SelectedRows[0].Cells[0].Value;
        // cannot remove required fields
        if (val=="Username" || val=="EmailAddress")
        {
          mRemove.Enabled=false;
        }
      }
    }

    protected void LoadAll()
    {
      mAll.SuspendLayout();
      this.ClearList(mAll);
      // Builds the available grid as every known field minus those already chosen, keeping
      // AllButtonList's sorted order.
      foreach (string s in AllButtonList)
      {
        if (!SelectedButtonList.Contains(s))
        {
          this.AddRow(mAll,s);
        }
      }
      mAll.ResumeLayout(true);
    }
    
    protected void LoadButtons (StringList slist)
    {
      mButtons.SuspendLayout();
      this.ClearList(mButtons);
      foreach (string s in slist)
      {
        this.AddRow(mButtons,s);
      }
      mButtons.ResumeLayout(true);
    }

    protected void AddButtons()
    {
      // New fields go just after the first entry in mButtons.SelectedRows, or at the top when
      // nothing is chosen: with that row at index 2, two added fields land at 3 and 4.
      int startpos=0;
      int initialPos=0;
      if (mButtons.SelectedRows.Count>0)
      {
        startpos=mButtons.SelectedRows[0].Index+1;
      }
      initialPos=startpos;
      int numAdded=0;
      foreach (DataGridViewRow row in mAll.SelectedRowsSorted)
      {
        string buttonName=row.Cells[0].Value.ToString();
        // Separator may be added any number of times; any other field is added only if not already
        // chosen.
        if (buttonName=="Separator" || !SelectedButtonList.Contains(buttonName))
        {
          SelectedButtonList.Insert(startpos,buttonName);
          startpos++;
          numAdded++;
        }
      }
      if (numAdded>0)
      {
        // The available row index is read before the grids are rebuilt; the added fields leave
        // mAll, so the index is then clamped to the last remaining row.
        int arow=mAll.SelectedRows[0].Index;
        RunButtonsOperation(S.Get(19,"Add Buttons"));
        mButtons.ClearSelection();
        for (int l=0;l<numAdded;l++)
        {
          // The freshly inserted rows are selected, from initialPos for numAdded rows, so the user
          // sees where they went.
          mButtons.Rows[initialPos+l].Selected=true;
        }
        arow=Math.Min(arow,mAll.Rows.Count-1);
        if (mAll.Rows.Count>0)
        {
          mAll.ClearSelection();
          mAll.Rows[arow].Selected=true;
        }
      }
    }
    
    protected void RemoveButtons()
    {
      int prow=mButtons.SelectedRows[0].Index;
      
      // Rows are removed from highest index to lowest so each RemoveAt still points at the right
      // list entry after earlier removals.
      foreach (DataGridViewRow row in mButtons.SelectedRowsSortedReverse)
      {
        if ((string)row.Cells[0].Value!="Username" &&
        (string)row.Cells[0].Value!="EmailAddress")
        {
          // cannot remove Username or EmailAddress
          SelectedButtonList.RemoveAt (row.Index);
        }
      }
      RunButtonsOperation(S.Get(20,"Remove Buttons"));
      // The selection stays near where it was: removing the last of five rows leaves four, so prow
      // is clamped from 4 to 3.
      prow=Math.Min(prow,mButtons.Rows.Count-1);
      if (mButtons.Rows.Count>0)
      {
        mButtons.ClearSelection();
        mButtons.Rows[prow].Selected=true;
      }
    }
    
    protected void ResetDefaults()
    {
      // Replaces the whole chosen list with the default set, recorded as one operation.
      SelectedButtonList=CatapultSkinFile.DefaultFeedbackUserProfileItems;
      RunButtonsOperation(S.Get(188,"Reset to Defaults"));
    }
    
    protected void MoveUp()
    {
      int row=mButtons.SelectedRows[0].Index;
      // A copy is inserted one place above and the original, now shifted one down, is removed:
      // with A,B,C,D and row 3, D goes in at 2 giving A,B,D,C,D, then index 4 is removed leaving
      // A,B,D,C.
      SelectedButtonList.Insert(row-1,SelectedButtonList[row]);
      SelectedButtonList.RemoveAt(row+1);
      // The reload and reselection run between SuspendUpdateUI and ResumeUpdateUI.
      SuspendUpdateUI();
      RunButtonsOperation(S.Get(21,"Move Up"));
      mButtons.ClearSelection();
      mButtons.Rows[row-1].Selected=true;
      ResumeUpdateUI();
    }
    
    protected void MoveDown()
    {
      int row=mButtons.SelectedRows[0].Index;
      // A copy is inserted two places down and the original removed: with A,B,C,D and row 1, B
      // goes in at 3 giving A,B,C,B,D, then index 1 is removed leaving A,C,B,D.
      SelectedButtonList.Insert(row+2,SelectedButtonList[row]);
      SelectedButtonList.RemoveAt(row);
      SuspendUpdateUI();
      RunButtonsOperation(S.Get(22,"Move Down"));
      mButtons.ClearSelection();
      mButtons.Rows[row+1].Selected=true;
      ResumeUpdateUI();
    }
    
    protected void RunButtonsOperation (string pretty)
    {
      // Records the new list as one "|"-joined value under the given label, then rebuilds the
      // chosen grid before the available grid, since LoadAll filters on SelectedButtonList.
      RunOperation("attribute_FeedbackUserProfileItems",SelectedButtonList.Save("|"),pretty);
      LoadButtons(SelectedButtonList);
      OnUpdateUI(mButtons);
      LoadAll();
      OnUpdateUI(mAll);
    }

    protected override void LoadFromPropertyBag(PropertyBag bag)
    {
      base.LoadFromPropertyBag (bag);
      string s=(string)bag["attribute_FeedbackUserProfileItems"];
      // Missing required fields are inserted at the top, EmailAddress first and then Username
      // ahead of it, so FirstName|LastName becomes Username, EmailAddress, FirstName, LastName.
      SelectedButtonList=new StringList(s,'|',false);
      if (!SelectedButtonList.Contains("EmailAddress"))
      {
        SelectedButtonList.Insert(0,"EmailAddress");
      }
      if (!SelectedButtonList.Contains("Username"))
      {
        SelectedButtonList.Insert(0,"Username");
      }
      LoadButtons(SelectedButtonList);
    }
    
    public override void SaveToPropertyBag(PropertyBag bag)
    {
      // The saved value is rebuilt from the rows shown in mButtons, not read from
      // SelectedButtonList.
      bag["attribute_FeedbackUserProfileItems"]=GetList(mButtons).Save("|");
      base.SaveToPropertyBag (bag);
    }
    
    protected override void OnSetPath (PropertyPath path, object val)
    {
      // A change to the profile-items attribute made elsewhere only reloads both grids here; a
      // null value means the default list, and unlike LoadFromPropertyBag the required fields are
      // not re-inserted.
      if (path.TryGetAt(0)=="attribute" && path.TryGetAt(1)=="FeedbackUserProfileItems")
      {
        if (val==null)
        {
          SelectedButtonList=CatapultSkinFile.DefaultFeedbackUserProfileItems;
        }
        else
        {
          SelectedButtonList=new StringList((string)val,'|',false);
        }
        LoadButtons(SelectedButtonList);
        LoadAll();
      }
      else
      {
        base.OnSetPath (path, val);
      }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The designer container is disposed only on an explicit dispose, not when called from a
      // finalizer.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      var sf1 = new System.Drawing.StringFormat();
      var sf2 = new System.Drawing.StringFormat();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedbackUserProfileDialogPage));
      this.mButtons = new TELTATRO.AppKit.CustomDataGridView();
      this.mAll = new TELTATRO.AppKit.CustomDataGridView();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.mAdd = new System.Windows.Forms.Button();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.mUp = new System.Windows.Forms.Button();
      this.mDown = new System.Windows.Forms.Button();
      this.mRemove = new System.Windows.Forms.Button();
      this.mResetDefaults = new System.Windows.Forms.Button();
      this.sync_attribute_DisplayNotificationOptions = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.sync_attribute_CommentsInTopic = new System.Windows.Forms.CheckBox();
      this.sync_attribute_DisplayCommunitySearchResults = new System.Windows.Forms.CheckBox();
      this.sync_attribute_CommunitySearchResultsCount = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.feedbackGroupBox = new System.Windows.Forms.GroupBox();
      this.pulseGroupBox = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this.mButtons)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mAll)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_CommunitySearchResultsCount)).BeginInit();
      this.feedbackGroupBox.SuspendLayout();
      this.pulseGroupBox.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.SuspendLayout();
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
      this.mButtons.Language = null;
      this.mButtons.ListValueColumn = null;
      this.mButtons.Location = new System.Drawing.Point(323, 3);
      this.mButtons.MinimumSize = new System.Drawing.Size(0, 116);
      this.mButtons.Name = "mButtons";
      this.mButtons.RemoveRowsOnDelete = false;
      this.mButtons.RemoveSelectedRowsOnDelete = false;
      sf1.Alignment = System.Drawing.StringAlignment.Far;
      sf1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      sf1.LineAlignment = System.Drawing.StringAlignment.Center;
      sf1.Trimming = System.Drawing.StringTrimming.Character;
      this.mButtons.RowIndexFormat = sf1;
      this.mButtons.RowIndexFormatRightMargin = 5;
      this.mButtons.SaveColumnOrder = true;
      this.mButtons.SaveUniqueColumnOrder = true;
      this.mButtons.ShowColumnHeaderContextMenu = false;
      this.mButtons.Size = new System.Drawing.Size(278, 203);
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
      this.mAll.Language = null;
      this.mAll.ListValueColumn = null;
      this.mAll.Location = new System.Drawing.Point(3, 3);
      this.mAll.MinimumSize = new System.Drawing.Size(0, 116);
      this.mAll.Name = "mAll";
      this.mAll.RemoveRowsOnDelete = false;
      this.mAll.RemoveSelectedRowsOnDelete = false;
      sf2.Alignment = System.Drawing.StringAlignment.Far;
      sf2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
      sf2.LineAlignment = System.Drawing.StringAlignment.Center;
      sf2.Trimming = System.Drawing.StringTrimming.Character;
      this.mAll.RowIndexFormat = sf2;
      this.mAll.RowIndexFormatRightMargin = 5;
      this.mAll.SaveColumnOrder = true;
      this.mAll.SaveUniqueColumnOrder = true;
      this.mAll.ShowColumnHeaderContextMenu = false;
      this.mAll.Size = new System.Drawing.Size(278, 203);
      this.mAll.SupportsFind = false;
      this.mAll.SupportsReplace = false;
      this.mAll.SyncXml = false;
      this.mAll.SyncXmlChild = "Node";
      this.mAll.SyncXmlFromChildValues = false;
      this.mAll.SyncXmlRoot = "Root";
      this.mAll.TabIndex = 2;
      this.mAll.UpdateSelectedCheckBoxesInBulk = false;
      this.mAll.WithinInit = false;
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox2.AutoSize = true;
      this.groupBox2.Controls.Add(this.tableLayoutPanel4);
      this.groupBox2.Location = new System.Drawing.Point(3, 161);
      this.groupBox2.MinimumSize = new System.Drawing.Size(0, 300);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Padding = new System.Windows.Forms.Padding(12);
      this.groupBox2.Size = new System.Drawing.Size(637, 380);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Feedback";
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel4.AutoSize = true;
      this.tableLayoutPanel4.ColumnCount = 1;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 2);
      this.tableLayoutPanel4.Controls.Add(this.sync_attribute_DisplayNotificationOptions, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.label1, 0, 1);
      this.tableLayoutPanel4.Location = new System.Drawing.Point(12, 25);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 3;
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.Size = new System.Drawing.Size(610, 327);
      this.tableLayoutPanel4.TabIndex = 4;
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
      this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.mButtons, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.mAll, 0, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 80);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(604, 244);
      this.tableLayoutPanel1.TabIndex = 9;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel2.ColumnCount = 1;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Controls.Add(this.mAdd, 0, 1);
      this.tableLayoutPanel2.Location = new System.Drawing.Point(287, 3);
      this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(30, 30);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 3;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(30, 203);
      this.tableLayoutPanel2.TabIndex = 10;
      // 
      // mAdd
      // 
      this.mAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mAdd.Location = new System.Drawing.Point(3, 90);
      this.mAdd.MaximumSize = new System.Drawing.Size(26, 23);
      this.mAdd.MinimumSize = new System.Drawing.Size(26, 23);
      this.mAdd.Name = "mAdd";
      this.mAdd.Size = new System.Drawing.Size(26, 23);
      this.mAdd.TabIndex = 3;
      this.mAdd.UseVisualStyleBackColor = true;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.flowLayoutPanel1.Controls.Add(this.mUp);
      this.flowLayoutPanel1.Controls.Add(this.mDown);
      this.flowLayoutPanel1.Controls.Add(this.mRemove);
      this.flowLayoutPanel1.Controls.Add(this.mResetDefaults);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(323, 212);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(278, 29);
      this.flowLayoutPanel1.TabIndex = 10;
      // 
      // mUp
      // 
      this.mUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.mUp.Location = new System.Drawing.Point(3, 3);
      this.mUp.Name = "mUp";
      this.mUp.Size = new System.Drawing.Size(23, 23);
      this.mUp.TabIndex = 5;
      this.mUp.UseVisualStyleBackColor = true;
      // 
      // mDown
      // 
      this.mDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.mDown.Location = new System.Drawing.Point(32, 3);
      this.mDown.Name = "mDown";
      this.mDown.Size = new System.Drawing.Size(23, 23);
      this.mDown.TabIndex = 6;
      this.mDown.UseVisualStyleBackColor = true;
      // 
      // mRemove
      // 
      this.mRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.mRemove.Location = new System.Drawing.Point(61, 3);
      this.mRemove.Name = "mRemove";
      this.mRemove.Size = new System.Drawing.Size(23, 23);
      this.mRemove.TabIndex = 7;
      this.mRemove.UseVisualStyleBackColor = true;
      // 
      // mResetDefaults
      // 
      this.mResetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.mResetDefaults.Location = new System.Drawing.Point(90, 3);
      this.mResetDefaults.Name = "mResetDefaults";
      this.mResetDefaults.Size = new System.Drawing.Size(23, 23);
      this.mResetDefaults.TabIndex = 8;
      this.mResetDefaults.UseVisualStyleBackColor = true;
      // 
      // sync_attribute_DisplayNotificationOptions
      // 
      this.sync_attribute_DisplayNotificationOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.sync_attribute_DisplayNotificationOptions.AutoSize = true;
      this.sync_attribute_DisplayNotificationOptions.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.sync_attribute_DisplayNotificationOptions.Location = new System.Drawing.Point(3, 3);
      this.sync_attribute_DisplayNotificationOptions.Name = "sync_attribute_DisplayNotificationOptions";
      this.sync_attribute_DisplayNotificationOptions.Size = new System.Drawing.Size(604, 17);
      this.sync_attribute_DisplayNotificationOptions.TabIndex = 0;
      this.sync_attribute_DisplayNotificationOptions.Text = "Display notification options to users";
      this.sync_attribute_DisplayNotificationOptions.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(3, 23);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(604, 54);
      this.label1.TabIndex = 1;
      this.label1.Text = resources.GetString("label1.Text");
      // 
      // sync_attribute_CommentsInTopic
      // 
      this.sync_attribute_CommentsInTopic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.sync_attribute_CommentsInTopic.AutoSize = true;
      this.sync_attribute_CommentsInTopic.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.sync_attribute_CommentsInTopic.Location = new System.Drawing.Point(16, 19);
      this.sync_attribute_CommentsInTopic.Name = "sync_attribute_CommentsInTopic";
      this.sync_attribute_CommentsInTopic.Padding = new System.Windows.Forms.Padding(5);
      this.sync_attribute_CommentsInTopic.Size = new System.Drawing.Size(263, 27);
      this.sync_attribute_CommentsInTopic.TabIndex = 0;
      this.sync_attribute_CommentsInTopic.Text = "Display topic comments at the end of each topic";
      this.sync_attribute_CommentsInTopic.UseVisualStyleBackColor = true;
      // 
      // sync_attribute_DisplayCommunitySearchResults
      // 
      this.sync_attribute_DisplayCommunitySearchResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.sync_attribute_DisplayCommunitySearchResults.AutoSize = true;
      this.sync_attribute_DisplayCommunitySearchResults.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.sync_attribute_DisplayCommunitySearchResults.Location = new System.Drawing.Point(16, 19);
      this.sync_attribute_DisplayCommunitySearchResults.Name = "sync_attribute_DisplayCommunitySearchResults";
      this.sync_attribute_DisplayCommunitySearchResults.Size = new System.Drawing.Size(181, 17);
      this.sync_attribute_DisplayCommunitySearchResults.TabIndex = 3;
      this.sync_attribute_DisplayCommunitySearchResults.Text = "Display community search results";
      this.sync_attribute_DisplayCommunitySearchResults.UseVisualStyleBackColor = true;
      // 
      // sync_attribute_CommunitySearchResultsCount
      // 
      this.sync_attribute_CommunitySearchResultsCount.Location = new System.Drawing.Point(31, 42);
      this.sync_attribute_CommunitySearchResultsCount.Name = "sync_attribute_CommunitySearchResultsCount";
      this.sync_attribute_CommunitySearchResultsCount.Size = new System.Drawing.Size(41, 20);
      this.sync_attribute_CommunitySearchResultsCount.TabIndex = 4;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(78, 44);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(177, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Number of community search results";
      // 
      // feedbackGroupBox
      // 
      this.feedbackGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.feedbackGroupBox.AutoSize = true;
      this.feedbackGroupBox.Controls.Add(this.sync_attribute_CommentsInTopic);
      this.feedbackGroupBox.Location = new System.Drawing.Point(3, 3);
      this.feedbackGroupBox.Name = "feedbackGroupBox";
      this.feedbackGroupBox.Size = new System.Drawing.Size(637, 65);
      this.feedbackGroupBox.TabIndex = 0;
      this.feedbackGroupBox.TabStop = false;
      this.feedbackGroupBox.Text = "Comments";
      // 
      // pulseGroupBox
      // 
      this.pulseGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pulseGroupBox.AutoSize = true;
      this.pulseGroupBox.Controls.Add(this.sync_attribute_DisplayCommunitySearchResults);
      this.pulseGroupBox.Controls.Add(this.sync_attribute_CommunitySearchResultsCount);
      this.pulseGroupBox.Controls.Add(this.label2);
      this.pulseGroupBox.Location = new System.Drawing.Point(3, 74);
      this.pulseGroupBox.Name = "pulseGroupBox";
      this.pulseGroupBox.Size = new System.Drawing.Size(637, 81);
      this.pulseGroupBox.TabIndex = 1;
      this.pulseGroupBox.TabStop = false;
      this.pulseGroupBox.Text = "Pulse";
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.AutoSize = true;
      this.tableLayoutPanel3.ColumnCount = 2;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.feedbackGroupBox, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 2);
      this.tableLayoutPanel3.Controls.Add(this.pulseGroupBox, 0, 1);
      this.tableLayoutPanel3.Location = new System.Drawing.Point(12, 12);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 3;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.Size = new System.Drawing.Size(649, 544);
      this.tableLayoutPanel3.TabIndex = 3;
      // 
      // FeedbackUserProfileDialogPage
      // 
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(650, 540);
      this.ClientSize = new System.Drawing.Size(669, 563);
      this.Controls.Add(this.tableLayoutPanel3);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(100, 100);
      this.Name = "FeedbackUserProfileDialogPage";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "Community";
      ((System.ComponentModel.ISupportInitialize)(this.mButtons)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mAll)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.flowLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.sync_attribute_CommunitySearchResultsCount)).EndInit();
      this.feedbackGroupBox.ResumeLayout(false);
      this.feedbackGroupBox.PerformLayout();
      this.pulseGroupBox.ResumeLayout(false);
      this.pulseGroupBox.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    #endregion Windows Form Designer generated code  
  }
}
