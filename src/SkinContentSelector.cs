/*
 * Lets a dialog pick a file from the skin editor's temporary resource folder, using one of two
 * views. One is the inherited folder tree and file pane, opened over a replicated-file-system
 * subsystem of that folder; the other is a flat grid of every matching file, filled by a
 * background scan. LoadContent must run before either view is usable, since it reads the
 * recent-links XML and builds the grid. The mInSet counter marks selection changes the control
 * makes itself, so SelectionChanged is not raised for them. A selection requested during the scan
 * waits in mPendingUrl, and SaveControlSettings and LoadLastSelected keep the last pick for each
 * dialog type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.FileBrowserKit;
using TELTATRO.ReplicatedFileSystemKit;
using TELTATRO.XmlKit;
using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public class SkinContentSelector :
        FileBrowser,
        IContentSelectorControl
    {
        /// <summary>
        /// Requested view mode, which is also restored from the registry; DisplayAllFiles reports
        /// it only once the grid exists.
        /// </summary>
        private bool mDisplayAllFiles = true;
        private DialogItemList mFilters;
        private XmlDocument mRecentLinksDocument;
        private IUrl mRecentLinksPath;
        private string mLinkType;
        private CustomDataGridView mAllFilesTable;
        private UrlList mAllFiles;
        private BackgroundWorker mWorker;
        /// <summary>
        /// Selection asked for while the scan runs; SelectedUrl returns it until the completion
        /// handler applies it to the grid.
        /// </summary>
        private IUrl mPendingUrl;
        /// <summary>
        /// Nesting depth of the control's own selection updates. Every increment is paired with a
        /// decrement in a finally block, and while the depth is above zero the selection handlers
        /// raise nothing.
        /// </summary>
        private int mInSet;
        /// <summary>
        /// Stays null unless the constructor was told to show all files; a null value means
        /// LoadContent never builds the grid.
        /// </summary>
        private string mAllFilesFilter;
        private CatapultSkinEditor mEditor;
        private bool mShowMultiSelectContextMenu = true;
        private bool mContentLoaded;
        /// <summary>
        /// Set by Dispose so that a scan finishing later leaves the disposed grid alone.
        /// </summary>
        private bool mCancelWorker;
        public event EventHandler SelectionChanged;
        public event EventHandler DoubleClicked;

        public event System.EventHandler ViewChanged;

        public string Label { get { return S.Get(218, @"Images in skin:"); } }

        /// <summary>
        /// Reads false until LoadContent has created the grid, even if true was assigned, so a
        /// control without an all-files filter always uses the tree view.
        /// </summary>
        public bool DisplayAllFiles
        {
            get
            {
                return mDisplayAllFiles && (mAllFilesTable != null);
            }
            set
            {
                mDisplayAllFiles = value;
            }
        }
        public object Filters
        {
            get
            {
                return mFilters;
            }
            set
            {
                mFilters = value as DialogItemList;
            }
        }

        /// <summary>
        /// In grid mode a pending selection wins over the grid rows. Otherwise the getter returns
        /// the File cell tag of the first selected row, or null when no row is selected; tree mode
        /// returns the base class's selected file.
        /// </summary>
        public IUrl SelectedUrl
        {
            get
            {
                if (DisplayAllFiles)
                {
                    if (mPendingUrl != null)
                    {
                        return mPendingUrl;
                    }
                    if (mAllFilesTable.SelectedRows.Count == 0)
                    {
                        return null;
                    }
                    return mAllFilesTable.SelectedRows[0].Cells["File"].Tag as IUrl;
                }
                return SelectedFile;
            }
            set
            {
                try
                {
                    mInSet++;

                    // The value is reduced with ToPathOnly before any comparison, because grid
                    // tags and tree nodes are matched against that form.
                    if (value != null)
                    {
                        value = value.ToPathOnly();
                    }

                    if (DisplayAllFiles)
                    {
                        // While the scan runs, the grid holds only its placeholder row, so the
                        // request is stored instead. A non-null URL that fails the filter pattern
                        // is dropped and any earlier pending URL is kept.
                        if (mWorker != null)
                        {
                            if ((value == null) || MatchesPattern(value))
                            {
                                mPendingUrl = value;
                            }
                            return;
                        }
                        mAllFilesTable.ClearSelection();
                        // Only the first row whose tag equals the value is selected and scrolled
                        // into view; with no match, including a null value, the grid is left with
                        // nothing selected.
                        foreach (DataGridViewRow row in mAllFilesTable.Rows)
                        {
                            IUrl url = row.Cells["File"].Tag as IUrl;
                            if ((url != null) && url.Equals(value))
                            {
                                row.Selected = true;
                                mAllFilesTable.TrySetFirstDisplayedScrollingRowIndex(row.Index);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // In tree mode a null value or a URL with no node leaves the current
                        // selection untouched.
                        if (value != null)
                        {
                            FileBrowserNode node = LookupNode(value);
                            if (node != null)
                            {
                                Select(node);
                                node.Expand();
                            }
                        }
                    }
                }
                finally
                {
                    mInSet--;
                }
            }
        }
        public IUrl SelectedDisplayUrl
        {
            get
            {
                if (SelectedUrl != null)
                {
                    return SelectedUrl.ToFileOnly();
                }
                return null;
            }
        }
        public Control AsControl { get { return this; } }
        public override bool AllowOpenSelection
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// The grid and list view get the same setting when they exist; a grid created later picks
        /// it up in InitFileTable.
        /// </summary>
        public override bool MultiSelect
        {
            get
            {
                return base.MultiSelect;
            }
            set
            {
                base.MultiSelect = value;
                if (mAllFilesTable != null)
                {
                    mAllFilesTable.MultiSelect = value;
                }
                if (PaneView != null && ListView != null)
                {
                    ListView.MultiSelect = value;
                }
            }
        }
        public CatapultSkinEditor Editor { get { return mEditor; } }
        public CatapultSkinFile SkinFile { get { return Editor.SkinFile; } }
        public CatapultProject Project { get { return SkinFile.Project; } }
        public IUrl RootFolder { get { return Editor.TempResources; } }
        public bool ShowMultiSelectContextMenu
        {
            get
            {
                return mShowMultiSelectContextMenu;
            }
            set
            {
                mShowMultiSelectContextMenu = value;
            }
        }
        /// <summary>
        /// Content is not loaded here; the caller runs LoadContent, directly or through
        /// LoadLastSelected. The all-files filter is kept only when showAllFiles is true.
        /// </summary>
        public SkinContentSelector(CatapultSkinEditor editor, Dialog dlg, string defaultFilter,
                                   bool showAllFiles, string allFilesFilter)
        {
            DisplayFolders = false;
            MultiSelect = false;
            AllowRename = false;
            AllowDelete = false;
            // Registry must be set before Init and Run, because inherited settings loading and
            // InitFileTable read it.
            Registry = new Registry(dlg.Registry, @"SkinContentSelector");
            HelpSystemCSHID = dlg.HelpSystemCSHID;
            mLinkType = dlg.GetType().FullName;
            mEditor = editor;
            // mEditor has to be assigned first, because Project reaches the project through Editor
            // and its skin file.
            mRecentLinksPath = Project.UserFolder.AddFile(@"RecentLinks.xml");
            Init(null, null, true);
            DelayLoadUntilOpen = true;
            Run();

            TreeView.AfterSelect += TreeView_AfterSelect;

            Filter = defaultFilter;
            if (showAllFiles)
            {
                mAllFilesFilter = allFilesFilter;
            }
        }
        protected override void PostInitCapabilities()
        {
            base.PostInitCapabilities();
            CanUseToolStrips = false;
        }
        /// <summary>
        /// Runs only once and returns at once on later calls. A missing or unreadable recent-links
        /// file leaves an empty RecentLinks root, which SaveControlSettings later writes back over
        /// the file.
        /// </summary>
        public void LoadContent()
        {
            if (mContentLoaded)
            {
                return;
            }
            try
            {
                mInSet++;
                mRecentLinksDocument = new XmlDocument();
                if (mRecentLinksPath.DoesFileExist())
                {
                    try
                    {
                        XmlDocumentWrapper.Load(mRecentLinksDocument, mRecentLinksPath);
                    }
                    catch
                    {
                        mRecentLinksDocument.InnerXml = @"<RecentLinks/>";
                    }
                }
                else
                {
                    mRecentLinksDocument.InnerXml = @"<RecentLinks/>";
                }

                if (mAllFilesFilter != null)
                {
                    // The grid is built only when an all-files filter was supplied;
                    // ReconfigureDisplayAllFiles then shows whichever view DisplayAllFiles
                    // selects.
                    mAllFilesTable = CreateAllFilesDataGridView();
                    InitFileTable(mAllFilesTable);
                }
                ReconfigureDisplayAllFiles();
            }
            finally
            {
                mInSet--;
                mContentLoaded = true;
            }
        }
        /// <summary>
        /// Handles the end of the background scan and fills the grid from mAllFiles.
        /// </summary>
        private void mWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (mCancelWorker)
            {
                return;
            }
            // mWorker must be cleared before the pending URL is applied below; otherwise the
            // SelectedUrl setter would only store it again as pending.
            mWorker = null;
            // A scan that failed, for example on a missing folder, lists no files.
            if (e.Error != null)
            {
                mAllFiles = new UrlList();
            }
            LoadFiles(mAllFilesTable, mAllFiles);
            if (mPendingUrl != null)
            {
                SelectedUrl = mPendingUrl;
                mPendingUrl = null;
            }
            else
            {
                mAllFilesTable.ClearSelection();
            }
        }
        /// <summary>
        /// Refills the table with the URLs that match the current filter pattern and are visible
        /// local files, and stops early once the hosting dialog reports a user abort. The File
        /// cell's Tag holds the URL that SelectedUrl and GetSelectedFiles read back, and Path shows
        /// the file's folder taken relative to RootFolder.
        /// </summary>
        private void LoadFiles(DataGridView table, UrlList urls)
        {
            try
            {
                mInSet++;
                table.SuspendLayout();
                table.Rows.Clear();
                Dialog dlg = this.GetTopLevelForm() as Dialog;
                foreach (Url url in urls)
                {
                    if ((dlg != null) && dlg.UserAborted)
                    {
                        break;
                    }
                    if (MatchesPattern(url) && FileSystem.Shared.IsVisibleLocalFile(url))
                    {
                        table.Rows.Add();
                        DataGridViewRow row = table.Rows[table.Rows.Count - 1];
                        ((DataGridViewFileIconCell)row.Cells["icon"]).SetUrl(url);
                        row.Cells["File"].Value = url.Name;
                        row.Cells["File"].Tag = url;
                        row.Cells["Type"].Value = url.Extension;
                        string path = url.ToFolder().ToRootFrom(RootFolder).ToString();
                        row.Cells["Path"].Value = path;
                    }
                }
                // Leaves no row selected; any selection is restored afterwards by the caller.
                table.ClearSelection();
                table.ResumeLayout();
            }
            finally
            {
                mInSet--;
            }
        }
        /// <summary>
        /// Runs on the worker thread and only assigns mAllFiles. If the collection throws,
        /// mAllFiles is left as it was and the completion handler sees the error.
        /// </summary>
        private void mWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            mAllFiles = FileSystem.Shared.CollectFiles(RootFolder,
                                                           mAllFilesFilter,
                                                           FileTreeOperation.FilesOnly,
                                                           HiddenAttributeOperation.NoChange);
        }
        /// <summary>
        /// The column names icon, File, Type and Path are the keys used by LoadFiles, SelectedUrl
        /// and GetSelectedFiles. KeySearchColumnIndex 1 is the File column, because the icon column
        /// is added first.
        /// </summary>
        private void InitFileTable(CustomDataGridView table)
        {
            table.Dock = DockStyle.Fill;
            table.KeySearchColumnIndex = 1;
            table.AllowUserToAddRows = false;
            table.AllowUserToDeleteRows = false;
            table.AllowUserToOrderColumns = false;
            table.AllowUserToResizeColumns = true;
            table.AllowUserToResizeRows = false;
            table.MultiSelect = MultiSelect;
            table.BackgroundColor = Color.White;
            table.RowHeadersVisible = false;
            table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            table.AddStandardFileIconColumn(@"icon", @"");
            table.AddStandardTextColumn(@"File", S.Get(240, @"File"), true, null);
            table.AddStandardTextColumn(@"Type", S.Get(241, @"Type"), true, 50);
            table.AddStandardTextColumn(@"Path", S.Get(242, @"Path"), true, null);
            table.AddFillerColumn();
            // Only the all-files grid is wired to the selector's events.
            if (table == mAllFilesTable)
            {
                table.SelectionChanged += mAllFilesTable_SelectionChanged;
                table.CellDoubleClick += mAllFilesTable_CellDoubleClick;
                table.CellClick += mAllFilesTable_CellClick;
            }
            EditorBody.Controls.Add(table);
            if (Registry != null)
            {
                // Column layout is restored from the registry under the table's own name.
                table.LoadSettings(Registry, table.Name);
            }
        }
        /// <summary>
        /// A click on a data row raises SelectionChanged even if the selection did not change and
        /// regardless of mInSet; header clicks (row index -1) are ignored.
        /// </summary>
        private void mAllFilesTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SelectionChanged?.Invoke(sender, e);
            }
        }
        private void mAllFilesTable_SelectionChanged(object sender, EventArgs e)
        {
            if (mInSet > 0)
            {
                return;
            }
            SelectionChanged?.Invoke(sender, e);
        }
        private void mAllFilesTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DoubleClicked?.Invoke(this, new EventArgs());
            }
        }
        protected override void InitShownColumns()
        {
            FileBrowser.AddShownColumns(ShownColumns);
        }
        /// <summary>
        /// The list view and tree selection handlers below follow the same rule as the grid handler
        /// and stay silent while mInSet is above zero.
        /// </summary>
        public override void OnListViewItemSelectionChanged()
        {
            if (mInSet > 0)
            {
                return;
            }
            SelectionChanged?.Invoke(this, new EventArgs());
        }
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (mInSet > 0)
            {
                return;
            }
            SelectionChanged?.Invoke(sender, e);
        }
        protected override void LoadFileFilters(DialogItemList filters)
        {
            if (mFilters != null)
            {
                filters.AddRange(mFilters);
            }
        }
        protected override FileBrowserNode CreateFileBrowserNode(FileBrowserNode parent, IUrl el)
        {
            return new ReadOnlyGenericFileBrowserNode();
        }
        /// <summary>
        /// Opening a selection is reported as a double click, and the command is disabled rather
        /// than opening the file.
        /// </summary>
        protected override bool OnViewOpenSelectionCommand(CommandContext cc)
        {
            DoubleClicked?.Invoke(this, new EventArgs());
            cc.Enabled = false;
            return true;
        }
        /// <summary>
        /// Does nothing before LoadContent. The Dialog element named by the dialog type is found or
        /// created; when something is selected, its children are replaced by a single Link holding
        /// the file-system path. With no selection the old link stays, and the file is saved on
        /// each call.
        /// </summary>
        public void SaveControlSettings()
        {
            if (mContentLoaded)
            {
                SaveSettings();
                XmlNode node = XmlNodeWrapper.AquireChildWithAttribute(mRecentLinksDocument.DocumentElement, @"Dialog", @"Name", mLinkType);
                if (SelectedUrl != null)
                {
                    node.InnerXml = @"";
                    XmlNodeWrapper.SetAttribute(XmlNodeWrapper.AddChild(node, @"Link"), @"Value", SelectedUrl.ToFileSystemPath());
                }
                XmlDocumentWrapper.Save(mRecentLinksDocument, mRecentLinksPath);
            }
        }
        protected override bool ProcessTabKey(bool forward)
        {
            return false;
        }
        /// <summary>
        /// Loads content if needed, then selects the stored link. If the selection then reads null,
        /// the link's folder is tried instead, and whatever SelectedUrl holds after that is
        /// returned, which can still be null. During a scan, a matching link becomes the pending
        /// URL and is returned from there.
        /// </summary>
        public IUrl LoadLastSelected()
        {
            LoadContent();
            XmlNode node = XmlNodeWrapper.LookupChildWithAttribute(mRecentLinksDocument.DocumentElement, @"Dialog", @"Name", mLinkType);
            if (node != null)
            {
                XmlNode linkNode = XmlNodeWrapper.LookupChild(node, @"Link");
                if (linkNode != null)
                {
                    string link = XmlNodeWrapper.GetAttributeString(linkNode, @"Value", null, true, null, true);
                    if (!string.IsNullOrEmpty(link))
                    {
                        IUrl url = new Url(link);
                        SelectedUrl = url;
                        if (SelectedUrl == null)
                        {
                            SelectedUrl = url.ToFolder();
                        }
                        return SelectedUrl;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The all-files toggle is handled here; the current-warning command is reported as
        /// unhandled instead of being passed to the base class.
        /// </summary>
        public override bool OnCommand(CommandContext cc)
        {
            if (cc.Command is FileBrowserApi.ViewToggleAllFilesCommand)
            {
                return OnViewToggleAllFilesCommand(cc);
            }
            if (cc.Command is MiscCurrentWarningCommand)
            {
                return false;
            }
            return base.OnCommand(cc);
        }
        /// <summary>
        /// An update pass only reports the toggle as enabled and checked to match the current view.
        /// Otherwise the UI is cleared and the mode flipped; leaving grid mode also rebuilds the
        /// tree. ViewChanged is raised only after mInSet is back down.
        /// </summary>
        protected bool OnViewToggleAllFilesCommand(CommandContext cc)
        {
            if (cc.InUpdate)
            {
                cc.Enabled = true;
                cc.Checked = DisplayAllFiles;
                return true;
            }
            try
            {
                mInSet++;
                ClearUI();
                DisplayAllFiles = !DisplayAllFiles;
                ReconfigureDisplayAllFiles();
                if (!DisplayAllFiles)
                {
                    Reconfigure();
                }
            }
            finally
            {
                mInSet--;
            }

            ViewChanged?.Invoke(this, new EventArgs());
            return true;
        }

        /// <summary>
        /// Called when our settings should be loaded from the registry
        /// </summary>
        protected override void LoadSettings()
        {
            base.LoadSettings();
            // The current field value is the default when the registry has no stored setting.
            DisplayAllFiles = Registry.GetBool(@"UI/DisplayAllFiles", mDisplayAllFiles);
        }

        /// <summary>
        /// Called when our settings should be saved to the registry
        /// </summary>
        protected override void SaveSettings()
        {
            base.SaveSettings();
            Registry.Set(@"UI/DisplayAllFiles", DisplayAllFiles);
        }
        /// <summary>
        /// Grid mode shows the grid, hides the pane and starts the scan only when no file list has
        /// been collected yet. A placeholder row is shown until the scan completes, and later
        /// toggles reuse the cached list. Tree mode opens the file-system subsystem once, creating
        /// the root folder first if it is missing.
        /// </summary>
        private void ReconfigureDisplayAllFiles()
        {
            try
            {
                mInSet++;
                if (DisplayAllFiles)
                {
                    mAllFilesTable.Visible = true;
                    PaneView.Visible = false;
                    mAllFilesTable.Select();
                    if (mAllFiles == null)
                    {
                        mAllFilesTable.SuspendLayout();
                        mWorker = new BackgroundWorker();
                        mWorker.DoWork += mWorker_DoWork;
                        mWorker.RunWorkerCompleted += mWorker_RunWorkerCompleted;
                        mWorker.WorkerSupportsCancellation = true;
                        mAllFilesTable.Rows.Add();
                        mAllFilesTable.Rows[mAllFilesTable.Rows.Count - 1].Cells["File"].Value = S.Get(243, @"(collecting files...)");
                        mAllFilesTable.ResumeLayout();
                        mWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    if (Rfs == null)
                    {
                        if (!RootFolder.DoesDirectoryExist())
                        {
                            FileSystem.Shared.TryCreateDirectory(RootFolder);
                        }
                        RfsFileSystem fs = Project.RootRfs.OpenSubsystem(RootFolder);
                        Open(fs);
                    }
                    if (mAllFilesTable != null)
                    {
                        mAllFilesTable.Visible = false;
                    }
                    PaneView.Visible = true;
                }
            }
            finally
            {
                mInSet--;
            }
        }
        /// <summary>
        /// The cancel request is not checked by DoWork, so the scan can still run to the end;
        /// mCancelWorker makes the completion handler return without touching the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mWorker != null)
                {
                    mCancelWorker = true;
                    mWorker.CancelAsync();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// In grid mode the cached list is filtered again without a new scan.
        /// </summary>
        public override void RefreshFilter()
        {
            if (DisplayAllFiles)
            {
                // While the scan runs, the table keeps its placeholder row; the scan's rows are
                // filtered when it completes.
                if (mWorker == null)
                {
                    LoadFiles(mAllFilesTable, mAllFiles);
                }
            }
            else
            {
                base.RefreshFilter();
            }
        }
        /// <summary>
        /// This and the other show/hide command members below have empty bodies, so calling them
        /// changes nothing in this control.
        /// </summary>
        public void ShowAllFilesCommand()
        {
        }
        public void HideAllFilesCommand()
        {
        }
        public void ShowToggleFoldersCommand()
        {
        }
        public void HideToggleFoldersCommand()
        {
        }
        public void ShowToggleFilesListCommand()
        {
        }
        public void HideToggleFilesListCommand()
        {
        }
        public void ShowParentFolderCommand()
        {
        }
        public void HideParentFolderCommand()
        {
        }
        public void ShowFilterCommand()
        {
        }
        public void HideFilterCommand()
        {
        }
        /// <summary>
        /// In grid mode the result holds the File cell tags of the selected rows, in SelectedRows
        /// order.
        /// </summary>
        public override UrlList GetSelectedFiles()
        {
            if (DisplayAllFiles)
            {
                UrlList urls = new UrlList();
                foreach (DataGridViewRow row in mAllFilesTable.SelectedRows)
                {
                    urls.Add(row.Cells["File"].Tag as Url);
                }
                return urls;
            }
            return base.GetSelectedFiles();
        }
        /// <summary>
        /// Subclasses can override this to supply the grid that LoadContent builds.
        /// </summary>
        public virtual CustomDataGridView CreateAllFilesDataGridView()
        {
            return new CustomDataGridView();
        }
        public IUrl GetDisplayUrl(IUrl url)
        {
            if (url != null)
            {
                return url.ToFileOnly();
            }
            return url;
        }
        /// <summary>
        /// A relative URL is resolved against RootFolder; null and absolute URLs are returned
        /// unchanged.
        /// </summary>
        public IUrl GetAbsoluteUrl(IUrl url)
        {
            if ((url != null) && url.IsRelative)
            {
                return new Url(RootFolder, url);
            }
            return url;
        }
        /// <summary>
        /// The interface's Filter is passed straight through to the inherited Filter property.
        /// </summary>
        string IContentSelectorControl.Filter
        {
            get
            {
                return Filter;
            }
            set
            {
                Filter = value;
            }
        }

        void IContentSelectorControl.LoadDefaultFilter(string filter)
        {
            LoadDefaultFilter(filter);
        }
    }
}
