using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserApi;
using TELTATRO.ReplicatedFileSystemKit;

namespace TELTATRO.FileBrowserKit
{
	/// <summary>
	/// An editor that shows the folder of an RfsFileSystem: on the left a tree of its folders and of the files
	/// that match Filter, on the right a list of the entries of the folder selected in the tree (its subfolders
	/// only when DisplayFolders). With DelayLoadUntilOpen a folder is read when it is first opened, else Open
	/// reads the whole tree. Activating a file runs ViewOpenSelectionCommand on the browser.
	/// </summary>
	public class FileBrowser : Editor
	{
		private RfsFileSystem mRfs;
		private TreeView mTreeView;
		private ListView mListView;
		private BrowserView mView;
		private StringList mShownColumns = new StringList();

		public FileBrowser()
		{
			DisplayFolders = true;
			AllowDelete = true;
			mTreeView = new TreeView() { Dock = DockStyle.Fill, HideSelection = false, LabelEdit = true };
			mListView = new ListView() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
			mView = new BrowserView();
			mView.Panel1.Controls.Add(mTreeView);
			mView.Panel2.Controls.Add(mListView);
			mTreeView.BeforeExpand += TreeView_BeforeExpand;
			mTreeView.AfterSelect += TreeView_AfterSelect;
			mTreeView.BeforeLabelEdit += TreeView_BeforeLabelEdit;
			mTreeView.AfterLabelEdit += TreeView_AfterLabelEdit;
			mTreeView.KeyDown += TreeView_KeyDown;
			mTreeView.NodeMouseDoubleClick += TreeView_NodeMouseDoubleClick;
			mListView.SelectedIndexChanged += (sender, e) => OnListViewItemSelectionChanged();
			mListView.ItemActivate += ListView_ItemActivate;
		}

		public RfsFileSystem Rfs
		{
			get { return mRfs; }
		}

		public TreeView TreeView
		{
			get { return mTreeView; }
		}

		public ListView ListView
		{
			get { return mListView; }
		}

		public override IPaneView PaneView
		{
			get { return mView; }
		}

		/// <summary>
		/// The browser's client area: controls added here fill it beside the pane view.
		/// </summary>
		public Control EditorBody
		{
			get { return this; }
		}

		public Registry Registry { get; set; }
		public bool DelayLoadUntilOpen { get; set; }
		public bool DisplayFolders { get; set; }
		public bool AllowDelete { get; set; }

		public bool AllowRename
		{
			get { return mTreeView.LabelEdit; }
			set { mTreeView.LabelEdit = value; }
		}

		public virtual bool MultiSelect
		{
			get { return mListView.MultiSelect; }
			set { mListView.MultiSelect = value; }
		}

		public virtual bool AllowOpenSelection
		{
			get { return true; }
		}

		/// <summary>
		/// The files shown: patterns with * and ? separated by ';' ("*.png;*.gif"); null shows every file.
		/// </summary>
		public string Filter { get; set; }

		/// <summary>
		/// The names of the list's columns: Name, Type and Modified are known.
		/// </summary>
		protected StringList ShownColumns
		{
			get { return mShownColumns; }
		}

		/// <summary>
		/// The file selected in the list, else the one selected in the tree; null for a folder or nothing.
		/// </summary>
		public IUrl SelectedFile
		{
			get
			{
				FileBrowserNode node = mListView.SelectedItems.Count > 0 ? (FileBrowserNode)mListView.SelectedItems[0].Tag : (FileBrowserNode)mTreeView.SelectedNode;
				return (node != null) && !node.IsFolder ? node.Url : null;
			}
		}

		/// <summary>
		/// Makes the browser's UI. An embedded browser shows no tool strip of its own; fs, when given, is opened.
		/// </summary>
		public void Init(RfsFileSystem fs, string filter, bool embedded)
		{
			Filter = filter;
			CanUseToolStrips = !embedded;
			PostInitCapabilities();
			Init();
			InitShownColumns();
			foreach (string column in ShownColumns)
			{
				mListView.Columns.Add(column, column, 120);
			}
			LoadSettings();
			if (fs != null)
			{
				Open(fs);
			}
		}

		/// <summary>
		/// Called after the browser's capabilities are set and before its UI is made.
		/// </summary>
		protected virtual void PostInitCapabilities()
		{
		}

		protected virtual void InitShownColumns()
		{
			AddShownColumns(ShownColumns);
		}

		protected static void AddShownColumns(StringList columns)
		{
			columns.Add("Name");
			columns.Add("Type");
			columns.Add("Modified");
		}

		protected virtual void LoadSettings()
		{
			foreach (ColumnHeader column in mListView.Columns)
			{
				column.Width = Registry.GetInt(@"UI/Columns/" + column.Name, column.Width);
			}
		}

		protected virtual void SaveSettings()
		{
			foreach (ColumnHeader column in mListView.Columns)
			{
				Registry.Set(@"UI/Columns/" + column.Name, column.Width);
			}
		}

		public void Open(RfsFileSystem fs)
		{
			mRfs = fs;
			Reconfigure();
		}

		public void ClearUI()
		{
			mTreeView.Nodes.Clear();
			mListView.Items.Clear();
		}

		/// <summary>
		/// Reads the tree again from Rfs with the current filter and selects its root.
		/// </summary>
		public void Reconfigure()
		{
			ClearUI();
			if (mRfs == null)
			{
				return;
			}
			FileBrowserNode root = CreateNode(null, mRfs.Root, true);
			mTreeView.Nodes.Add(root);
			root.Expand();
			mTreeView.SelectedNode = root;
		}

		public virtual void RefreshFilter()
		{
			Reconfigure();
		}

		/// <summary>
		/// Shows the files that match filter; a null filter takes the first of the browser's file filters.
		/// </summary>
		public void LoadDefaultFilter(string filter)
		{
			if (filter == null)
			{
				DialogItemList filters = new DialogItemList();
				LoadFileFilters(filters);
				if (filters.Count > 0)
				{
					filter = (string)filters[0].Value;
				}
			}
			Filter = filter;
			RefreshFilter();
		}

		/// <summary>
		/// Fills the file filters the browser offers (each a DialogItem whose value is a Filter); the base has none.
		/// </summary>
		protected virtual void LoadFileFilters(DialogItemList filters)
		{
		}

		/// <summary>
		/// Whether the file name of url matches one of Filter's patterns, in any case; "*" and "*.*" match every
		/// name.
		/// </summary>
		public bool MatchesPattern(IUrl url)
		{
			if (string.IsNullOrEmpty(Filter))
			{
				return true;
			}
			return Filter.Split(';').Select(p => p.Trim() == "*.*" ? "*" : p.Trim()).Any(p =>
				Regex.IsMatch(url.Name, "^" + Regex.Escape(p).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase));
		}

		/// <summary>
		/// The node of url, reading the folders on the way; null when url is not shown in the tree.
		/// </summary>
		public FileBrowserNode LookupNode(IUrl url)
		{
			FileBrowserNode node = mTreeView.Nodes.Count > 0 ? (FileBrowserNode)mTreeView.Nodes[0] : null;
			while ((node != null) && !node.Url.Equals(url))
			{
				if (!node.Loaded)
				{
					LoadChildren(node);
				}
				node = node.Nodes.OfType<FileBrowserNode>().FirstOrDefault(n => n.Url.Equals(url) || (n.IsFolder && n.Url.IsPrefixOf(url)));
			}
			return node;
		}

		public void Select(FileBrowserNode node)
		{
			mTreeView.SelectedNode = node;
		}

		public virtual UrlList GetSelectedFiles()
		{
			UrlList urls = new UrlList();
			foreach (ListViewItem item in mListView.SelectedItems)
			{
				FileBrowserNode node = (FileBrowserNode)item.Tag;
				if (!node.IsFolder)
				{
					urls.Add(node.Url.ToUrl());
				}
			}
			if ((urls.Count == 0) && (SelectedFile != null))
			{
				urls.Add(SelectedFile.ToUrl());
			}
			return urls;
		}

		/// <summary>
		/// The window the browser is in, such as the picker dialog that hosts it.
		/// </summary>
		public Form GetTopLevelForm()
		{
			return TopLevelControl as Form;
		}

		protected virtual FileBrowserNode CreateFileBrowserNode(FileBrowserNode parent, IUrl el)
		{
			return new FileBrowserNode();
		}

		public virtual void OnListViewItemSelectionChanged()
		{
		}

		public override bool OnCommand(CommandContext cc)
		{
			if (cc.Command is ViewOpenSelectionCommand)
			{
				return OnViewOpenSelectionCommand(cc);
			}
			return base.OnCommand(cc);
		}

		/// <summary>
		/// Opens the selected file through the root editor.
		/// </summary>
		protected virtual bool OnViewOpenSelectionCommand(CommandContext cc)
		{
			cc.Enabled = AllowOpenSelection && (SelectedFile != null);
			if (!cc.InUpdate)
			{
				RootEditor.OpenContainedEditor(SelectedFile.ToUrl(), true);
			}
			return true;
		}

		private FileBrowserNode CreateNode(FileBrowserNode parent, IUrl url, bool isFolder)
		{
			FileBrowserNode node = CreateFileBrowserNode(parent, url);
			node.Url = url;
			node.IsFolder = isFolder;
			node.Text = url.Name;
			if (isFolder)
			{
				if (DelayLoadUntilOpen)
				{
					// Stands for the entries until the folder is read, so that it shows as expandable.
					node.Nodes.Add(new TreeNode());
				}
				else
				{
					LoadChildren(node);
				}
			}
			return node;
		}

		private void LoadChildren(FileBrowserNode node)
		{
			node.Nodes.Clear();
			node.Loaded = true;
			string path = node.Url.ToFileSystemPath();
			foreach (string folder in Directory.GetDirectories(path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
			{
				node.Nodes.Add(CreateNode(node, node.Url.AddFolder(Path.GetFileName(folder)), true));
			}
			foreach (string file in Directory.GetFiles(path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
			{
				IUrl url = node.Url.AddFile(Path.GetFileName(file));
				if (MatchesPattern(url) && FileSystem.Shared.IsVisibleLocalFile(url))
				{
					node.Nodes.Add(CreateNode(node, url, false));
				}
			}
		}

		private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			FileBrowserNode node = (FileBrowserNode)e.Node;
			if (node.IsFolder && !node.Loaded)
			{
				LoadChildren(node);
			}
		}

		/// <summary>
		/// Lists the selected folder, or the folder of the selected file with that file selected.
		/// </summary>
		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			FileBrowserNode node = (FileBrowserNode)e.Node;
			FileBrowserNode folder = node.IsFolder ? node : (FileBrowserNode)node.Parent;
			if (!folder.Loaded)
			{
				LoadChildren(folder);
			}
			mListView.BeginUpdate();
			mListView.Items.Clear();
			foreach (FileBrowserNode child in folder.Nodes)
			{
				if (child.IsFolder && !DisplayFolders)
				{
					continue;
				}
				ListViewItem item = new ListViewItem(ShownColumns.Select(c => GetColumnText(child, c)).ToArray()) { Tag = child };
				mListView.Items.Add(item);
				item.Selected = (child == node);
			}
			mListView.EndUpdate();
		}

		private static string GetColumnText(FileBrowserNode node, string column)
		{
			switch (column)
			{
				case "Type":
					return node.IsFolder ? "" : node.Url.Extension;
				case "Modified":
					return node.Url.GetLastWriteTime().ToString("g");
				default:
					return node.Text;
			}
		}

		private void TreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			e.CancelEdit = ((FileBrowserNode)e.Node).ReadOnly || (e.Node.Parent == null);
		}

		/// <summary>
		/// Renames the file or folder; a failed rename keeps the old name.
		/// </summary>
		private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			FileBrowserNode node = (FileBrowserNode)e.Node;
			if (e.Label == null)
			{
				return;
			}
			IUrl target = node.Url.ToFolder().AddFile(e.Label);
			try
			{
				if (node.IsFolder)
				{
					Directory.Move(node.Url.ToFileSystemPath(), target.ToFileSystemPath());
				}
				else
				{
					File.Move(node.Url.ToFileSystemPath(), target.ToFileSystemPath());
				}
			}
			catch (Exception ex) when ((ex is IOException) || (ex is UnauthorizedAccessException) || (ex is ArgumentException))
			{
				e.CancelEdit = true;
				UA.Format("Failed to rename {0}: {1}", node.Url.Name, ex.Message);
				UA.ReportException();
				return;
			}
			node.Url = target;
			if (node.Loaded)
			{
				LoadChildren(node);
			}
		}

		private void TreeView_KeyDown(object sender, KeyEventArgs e)
		{
			FileBrowserNode node = mTreeView.SelectedNode as FileBrowserNode;
			if ((e.KeyCode != Keys.Delete) || !AllowDelete || (node == null) || node.ReadOnly || (node.Parent == null))
			{
				return;
			}
			try
			{
				if (node.IsFolder)
				{
					Directory.Delete(node.Url.ToFileSystemPath(), true);
				}
				else
				{
					File.Delete(node.Url.ToFileSystemPath());
				}
				node.Remove();
			}
			catch (Exception ex) when ((ex is IOException) || (ex is UnauthorizedAccessException))
			{
				UA.Format("Failed to delete {0}: {1}", node.Url.Name, ex.Message);
				UA.ReportException();
			}
		}

		private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (!((FileBrowserNode)e.Node).IsFolder)
			{
				OpenSelection(sender);
			}
		}

		/// <summary>
		/// A folder opens in the tree; a file runs ViewOpenSelectionCommand.
		/// </summary>
		private void ListView_ItemActivate(object sender, EventArgs e)
		{
			FileBrowserNode node = (FileBrowserNode)mListView.SelectedItems[0].Tag;
			if (node.IsFolder)
			{
				Select(node);
			}
			else
			{
				OpenSelection(sender);
			}
		}

		private void OpenSelection(object sender)
		{
			bool handled = false;
			CommandRouter.TryInvoke(this, sender, new ViewOpenSelectionCommand(), null, ref handled);
		}

		private class BrowserView : SplitContainer, IPaneView
		{
		}
	}
}
