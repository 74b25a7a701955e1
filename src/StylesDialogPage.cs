/*
 * Hosts an XML styles editor inside a dialog page and shows a preview image for the selected
 * style. OnDialogInit builds the editor, filters it by skin type, puts it in place of the
 * placeholder list box and turns off its file operations. Outside preview mode it also opens the
 * caller's skin stylesheet, sharing the caller's operation manager. Selecting a tag loads a
 * matching preview image. Each time the dialog becomes visible, the tag tree is reloaded if the
 * set of ToolbarItem classes has changed.
 */
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlStylesEditorKit;
using TELTATRO.XmlStylesKit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELTATRO.CatapultSkinEditorKit
{
  public partial class StylesDialogPage : Dialog
  {
    private XmlStylesEditor mStylesEditor;
    /// <summary>
    /// Selector prefixes that share one preview image; checked in order, first match wins.
    /// </summary>
    private List<String> mRootSelectors;

    public StylesDialogPage()
    {
      InitializeComponent();

      InitializeRootSelectors();
    }

    public override void InitLocalizedStrings()
    {
      base.InitLocalizedStrings();
      
      Text = S.Get(54, "Styles");
    }

    private CatapultSkinFile SkinFile
    {
      // The caller editor must be a CatapultSkinEditor, since the cast throws otherwise.
      get { return ((CatapultSkinEditor)FindCallerEditor()).SkinFile; }
    }

    private XmlStylesDocument StylesDocument
    {
      get { return SkinFile.Stylesheet.SourceDocument; }
    }

    /// <summary>
    /// Classes of ToolbarItem from the last check, compared in OnDialogVisible to detect changes
    /// made while the dialog was hidden.
    /// </summary>
    private StringList LastToolbarClasses
    { get; set; }

    public override IResponder GetFirstResponder()
    {
      return mStylesEditor.XmlStylesEditorView;
    }

    protected override void OnDialogInit(EventArgs e)
    {
      base.OnDialogInit(e);

      mStylesEditor = new XmlStylesEditor();
      mStylesEditor.PreInitAsComponent();
      mStylesEditor.CanUsePanes = false;
      mStylesEditor.CanUseToolStrips = false;
      // Styles and properties are limited to the name of the current skin type.
      mStylesEditor.StyleFilters.Add(SkinFile.SkinType.ToString());
      mStylesEditor.PropertyFilters.Add(SkinFile.SkinType.ToString());
      
      mStylesEditor.Init();

      // The editor takes the list box's place in the split container's top panel.
      ReplaceControl(mProxy, mStylesEditor);

      mStylesEditor.Run();

      mStylesEditor.CanSave = false;
      mStylesEditor.CanSaveAs = false;
      mStylesEditor.CanSaveTo = false;
      mStylesEditor.CanOpenFiles = false;
      mStylesEditor.CanReload = false;
      mStylesEditor.CanAutoReload = false;

      mStylesEditor.XmlStylesEditorView.TagTree.AfterSelect += TagTree_AfterSelect;

      if(!PreviewMode)
      {
        CatapultSkinEditor callerEditor = FindCallerEditor() as CatapultSkinEditor;

        mStylesEditor.OperationManager = callerEditor.OperationManager;
        mStylesEditor.Open(SkinFile.Stylesheet);

        LastToolbarClasses = StylesDocument.CollectClasses("ToolbarItem", null);
      }
    }

    private void TagTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      String selector = new XmlStyleSelector(
        mStylesEditor.XmlStylesEditorView.SelectedSelector).ToString();
      Url url;

      // For example, a selector starting with "TocEntry" is cut to "TocEntry", so it uses
      // TocEntry.png.
      foreach(String rootSelector in mRootSelectors)
      {
        if(selector.StartsWith(rootSelector))
        {
          selector = rootSelector;
          break;
        }
      }

      // The path is resources:/Images/SkinEditor/<SkinType>/<selector>.png, with NoPreview.png
      // used when that file is absent.
      url = new Url(string.Format("resources:/Images/SkinEditor/{0}/{1}.png",
        SkinFile.SkinType, selector));

      if(!url.DoesFileExist())
      {
        url = new Url("resources:/Images/SkinEditor/NoPreview.png");
      }

      mPreviewPicture.Image = ExternalImageManager.Shared.GetImage(url);
      // Sizing the box to the image lets the lower panel's AutoScroll scroll large previews.
      mPreviewPicture.Size = mPreviewPicture.Image.Size;
    }

    protected override void OnDialogVisible(EventArgs e)
    {
      StringList toolbarClasses = StylesDocument.CollectClasses("ToolbarItem", null);

      if(!toolbarClasses.Equals(LastToolbarClasses))
      {
        LastToolbarClasses = toolbarClasses;

        // The selection is saved before the reload and restored after, so the user keeps their
        // place.
        String selector = mStylesEditor.XmlStylesEditorView.SelectedSelector;

        mStylesEditor.XmlStylesEditorView.ReloadTagTree(true);
        mStylesEditor.XmlStylesEditorView.SelectedSelector = selector;
      }

      base.OnDialogVisible(e);
    }

    protected override void OnAcceptInput(EventArgs e)
    {
      base.OnAcceptInput(e);
    }

    protected override void OnUpdateUI(Control c)
    {
      base.OnUpdateUI(c);
    }

    public override void SelectPrimary()
    {
      mStylesEditor.Focus();
    }

    private void InitializeRootSelectors()
    {
      mRootSelectors = new List<string>();
      mRootSelectors.Add("FeedbackUserProfileItem");
      mRootSelectors.Add("TocEntry");
    }
  }
}
