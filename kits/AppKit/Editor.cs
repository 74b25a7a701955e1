using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A document editor. Init makes its tool strip, Open loads an XML document and watches the project folder
	/// for changes made outside. Each command on the tool strip is routed back to the editor: the update pass
	/// (UpdateUI) asks OnUpdateCommand for the button's state, a click runs OnCommand or else OnCommandAsync.
	/// Modified counts the operations run (+1) and undone (-1) since the last save. The host shows ToolStrip and
	/// PaneView; Run shows the PaneView inside the editor itself, as an embedded component does.
	/// </summary>
	public class Editor : UserControl, IOperationOriginator, IResponder, ICSHSupplier
	{
		protected XmlDocument mDocument;
		private OperationManager mOperationManager;
		private ToolStrip mToolStrip;
		private ToolStripLabel mStatusLabel;
		private List<ToolStripItem> mCommandItems = new List<ToolStripItem>();
		private FileSystemWatcher mWatcher;
		private SynchronizationContext mWatcherContext;

		public Editor()
		{
			OperationManager = new OperationManager();
			CanUseToolStrips = true;
			ContainedEditors = new List<Editor>();
		}

		public XmlDocument Document
		{
			get { return mDocument; }
		}

		public IUrl CurrentUrl { get; protected set; }

		/// <summary>The last write time of the file as this editor last loaded or saved it.</summary>
		public DateTime OpenTime { get; set; }

		/// <summary>Above zero when there are unsaved changes.</summary>
		public int Modified { get; set; }

		/// <summary>The undo history; an embedded editor shares its host's by being given it.</summary>
		public OperationManager OperationManager
		{
			get { return mOperationManager; }
			set
			{
				if (mOperationManager != null)
					mOperationManager.Performed -= OperationManager_Performed;
				mOperationManager = value;
				mOperationManager.Performed += OperationManager_Performed;
			}
		}

		public virtual string TypeLabel
		{
			get { return GetType().Name; }
		}

		public virtual string RegistryRoot
		{
			get { return GetType().Name; }
		}

		public bool HideExtension { get; set; }
		public Image SmallTypeImage { get; set; }
		public string HelpSystemCSHID { get; set; }
		/// <summary>When false the editor does not show its tool strip itself; the host may show ToolStrip.</summary>
		public bool CanUseToolStrips { get; set; }
		/// <summary>The host's services, such as IHyperlinkProvider and IImageProvider.</summary>
		public object ServiceProvider { get; set; }
		/// <summary>The project folder whose changes the editors watch (set on the primary editor).</summary>
		public IUrl ProjectRootUrl { get; set; }

		public Editor ParentEditor { get; set; }
		public List<Editor> ContainedEditors { get; private set; }

		public Editor RootEditor
		{
			get { return ParentEditor == null ? this : ParentEditor.RootEditor; }
		}

		public virtual IHelpViewer HelpViewer
		{
			get { return null; }
		}

		/// <summary>The topic of a context-sensitive help id, or null.</summary>
		public virtual IUrl LookupCSHID(string id)
		{
			return null;
		}

		/// <summary>True when this editor opens urls of the given "open as" kind, such as "helptopic".</summary>
		public virtual bool Opens(string openAs)
		{
			return false;
		}

		/// <summary>
		/// Brings the contained editor of url to front. A host that makes contained editors overrides this to
		/// create one first (setting its ParentEditor and adding it to ContainedEditors).
		/// </summary>
		public virtual void OpenContainedEditor(Url url, bool activate)
		{
			Editor editor = FindContainedEditor(url);
			if (editor != null)
				editor.BringEditorToFront(activate);
		}

		public Editor FindContainedEditor(Url url)
		{
			return ContainedEditors.Find(e => e.CurrentUrl != null && Url.EqualPaths(e.CurrentUrl, url));
		}

		public Pane Pane { get; set; }

		public virtual IPaneView PaneView
		{
			get { return null; }
		}

		/// <summary>The editor's commands; made by Init and filled by BuildStandardToolStripItems.</summary>
		public ToolStrip ToolStrip
		{
			get { return mToolStrip; }
		}

		public virtual void Init()
		{
			if (mToolStrip == null)
			{
				mToolStrip = new ToolStrip();
				mStatusLabel = new ToolStripLabel() { Alignment = ToolStripItemAlignment.Right };
				if (CanUseToolStrips)
				{
					mToolStrip.Dock = DockStyle.Top;
					Controls.Add(mToolStrip);
				}
			}
			ReloadToolStripItems();
		}

		/// <summary>Shows the pane view inside the editor, for an editor embedded in another's page.</summary>
		public virtual void Run()
		{
			Control view = (Control)PaneView;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
			view.BringToFront();
			UpdateUI();
		}

		/// <summary>Loads the XML document at url with a fresh undo history, then calls OnOpened.</summary>
		public virtual void Open(IUrl url)
		{
			XmlDocument document = new XmlDocument();
			XmlDocumentWrapper.Load(document, url);
			mDocument = document;
			CurrentUrl = url;
			OpenTime = url.GetLastWriteTime();
			OperationManager = new OperationManager();
			Modified = 0;
			StartWatching();
			OnOpened();
			UpdateUI();
		}

		protected virtual void OnOpened()
		{
		}

		public virtual bool Reopen(IUrl url)
		{
			Open(url);
			return true;
		}

		/// <summary>Writes the document to CurrentUrl; false when that fails.</summary>
		public virtual bool Save()
		{
			try
			{
				XmlDocumentWrapper.Save(mDocument, CurrentUrl);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				UA.Format("Failed to save {0}: {1}", CurrentUrl, ex.Message);
				UA.ReportException();
				return false;
			}
			Modified = 0;
			OpenTime = CurrentUrl.GetLastWriteTime();
			UpdateUI();
			return true;
		}

		public void Close()
		{
			StopWatching();
			OnClosed(EventArgs.Empty);
		}

		protected virtual void OnClosed(EventArgs e)
		{
		}

		public Operation StartOperation(string prettyName)
		{
			return OperationManager.StartOperation(this, prettyName);
		}

		public void ShowAsDirty()
		{
			if (Modified <= 0)
				Modified = 1;
			UpdateUI();
		}

		public void SetStatus(string text)
		{
			mStatusLabel.Text = text;
		}

		public void BringEditorToFront(bool activate)
		{
			if (Pane != null && Pane.PaneContainer != null)
				Pane.PaneContainer.SelectedTab = Pane;
			Form form = ((Control)PaneView ?? this).FindForm();
			if (form != null)
			{
				form.Show();
				form.BringToFront();
				if (activate)
					form.Activate();
			}
		}

		/// <summary>Selects the given object in the editor; null selects the editor's view.</summary>
		public virtual void Select(object selection)
		{
			((Control)PaneView ?? this).Select();
		}

		protected static Image LoadSmallImageForExtension(string extension)
		{
			return ExternalImageManager.Shared.GetImage(new Url("resources:Images/FileTypes/" + extension.TrimStart('.') + ".png"));
		}

		public void ReloadToolStripItems()
		{
			mToolStrip.Items.Clear();
			mCommandItems.Clear();
			BuildStandardToolStripItems(mToolStrip);
			mToolStrip.Items.Add(mStatusLabel);
			UpdateUI();
		}

		/// <summary>The base adds Save, Undo and Redo, which OnCommand handles.</summary>
		protected virtual void BuildStandardToolStripItems(ToolStrip strip)
		{
			new FileSaveCommand().AddTo(this, strip);
			new EditUndoCommand().AddTo(this, strip);
			new EditRedoCommand().AddTo(this, strip);
		}

		/// <summary>A hosted (WPF) toolbar; this program hosts none.</summary>
		protected virtual IDataContextProvider LoadToolBar()
		{
			return null;
		}

		internal void AddCommandItem(ToolStripItem item)
		{
			mCommandItems.Add(item);
		}

		/// <summary>The update pass: each command button takes the state its command's handler gives.</summary>
		public void UpdateUI()
		{
			foreach (ToolStripItem item in mCommandItems)
			{
				CommandContext cc = new CommandContext((Command)item.Tag, null, true);
				OnUpdateCommand(cc);
				item.Enabled = cc.Enabled;
				item.Available = cc.Visible;
				((ToolStripButton)item).Checked = cc.Checked;
			}
		}

		/// <summary>Handles a command in both passes (cc.InUpdate tells which); true when handled.</summary>
		public virtual bool OnCommand(CommandContext cc)
		{
			if (cc.Command is FileSaveCommand)
			{
				if (cc.InUpdate)
					cc.Enabled = CurrentUrl != null && Modified != 0;
				else
					cc.Failed = !Save();
				return true;
			}
			if (cc.Command is EditUndoCommand)
			{
				if (cc.InUpdate)
					cc.Enabled = OperationManager.CanUndo;
				else
					OperationManager.Undo();
				return true;
			}
			if (cc.Command is EditRedoCommand)
			{
				if (cc.InUpdate)
					cc.Enabled = OperationManager.CanRedo;
				else
					OperationManager.Redo();
				return true;
			}
			if (cc.Command is HelpContextSensitiveCommand)
				return OnHelpContextSensitiveCommand(cc);
			return false;
		}

		public virtual bool OnUpdateCommand(CommandContext cc)
		{
			return OnCommand(cc);
		}

		/// <summary>Runs a command that OnCommand did not take; the task's result tells whether it was handled.</summary>
		public virtual Task<bool> OnCommandAsync(CommandContext cc)
		{
			return Task.FromResult(false);
		}

		/// <summary>F1; cc.Argument is the context-sensitive help id of the focused part.</summary>
		protected virtual bool OnHelpContextSensitiveCommand(CommandContext cc)
		{
			return OnHelpTopicCommand(cc);
		}

		protected virtual bool OnHelpTopicCommand(CommandContext cc)
		{
			return false;
		}

		public virtual void OnFileSystemChangedOutside(FileSystemEventArgs e)
		{
			AskToReload(e.FullPath);
		}

		/// <summary>A file renamed onto this editor's own file (as editors save) changes it as well.</summary>
		public virtual void OnFileRenamedOutside(RenamedEventArgs e)
		{
			AskToReload(e.FullPath);
		}

		/// <summary>
		/// When path is this editor's own file, written after OpenTime, the user chooses: Yes reloads it, No keeps
		/// the open document and is not asked about this change again.
		/// </summary>
		private void AskToReload(string path)
		{
			DateTime written = CurrentUrl == null ? DateTime.MinValue : CurrentUrl.GetLastWriteTime();
			if (written <= OpenTime || !Url.EqualPaths(new Url(path), CurrentUrl))
				return;
			OpenTime = written;
			if (MessageBox.Show(string.Format("{0} was changed outside the program. Reload it?", CurrentUrl.Name),
				System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				Reopen(CurrentUrl);
		}

		/// <summary>A file-set operation of the project (such as a rename), on the UI thread.</summary>
		public virtual void OnMainThreadFileSetEvent(FileSetEventArgs e)
		{
		}

		private void OperationManager_Performed(object sender, OperationEventArgs e)
		{
			Modified += e.Undone ? -1 : 1;
			UpdateUI();
		}

		/// <summary>
		/// Watches the primary editor's project folder (the document's folder when there is no primary editor)
		/// and hands each event to the UI thread that opened the document.
		/// </summary>
		private void StartWatching()
		{
			StopWatching();
			Editor primary = Application.Shared.PrimaryEditor;
			IUrl folder = primary != null ? primary.ProjectRootUrl : CurrentUrl.ToFolder();
			mWatcherContext = SynchronizationContext.Current;
			mWatcher = new FileSystemWatcher(folder.ToFileSystemPath()) { IncludeSubdirectories = true };
			mWatcher.Changed += Watcher_Changed;
			mWatcher.Created += Watcher_Changed;
			mWatcher.Deleted += Watcher_Changed;
			mWatcher.Renamed += Watcher_Renamed;
			mWatcher.EnableRaisingEvents = true;
		}

		private void StopWatching()
		{
			if (mWatcher != null)
			{
				mWatcher.Dispose();
				mWatcher = null;
			}
		}

		private void Watcher_Changed(object sender, FileSystemEventArgs e)
		{
			mWatcherContext.Post(state => OnFileSystemChangedOutside(e), null);
		}

		private void Watcher_Renamed(object sender, RenamedEventArgs e)
		{
			mWatcherContext.Post(state => OnFileRenamedOutside(e), null);
		}
	}
}
