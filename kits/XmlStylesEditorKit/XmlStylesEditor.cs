using System;
using System.Collections.Generic;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.XmlStylesEditorKit
{
	/// <summary>
	/// Edits the styles of a computed styles document: a tree of the styles and classes that StyleFilters
	/// admit, and the properties (admitted by PropertyFilters) of the selected one for a medium. Each edit
	/// is an undoable operation on its OperationManager, which a host page can share.
	/// </summary>
	public class XmlStylesEditor : Editor
	{
		private XmlStylesEditorView mView;

		public XmlStylesEditor()
		{
			StyleFilters = new List<string>();
			PropertyFilters = new List<string>();
			CanSave = true;
		}

		public ICollection<string> StyleFilters { get; private set; }
		public ICollection<string> PropertyFilters { get; private set; }
		public XmlComputedStylesDocument Stylesheet { get; private set; }

		/// <summary>When false the Save command is left to the host editor.</summary>
		public bool CanSave { get; set; }

		// The host's file commands; this program's editors have no commands of these kinds.
		public bool CanUsePanes { get; set; }
		public bool CanSaveAs { get; set; }
		public bool CanSaveTo { get; set; }
		public bool CanOpenFiles { get; set; }
		public bool CanReload { get; set; }
		public bool CanAutoReload { get; set; }

		public XmlStylesEditorView XmlStylesEditorView
		{
			get { return mView; }
		}

		public override IPaneView PaneView
		{
			get { return mView; }
		}

		/// <summary>Prepares the editor to live inside another's page: no tool strip and no panes of its own.</summary>
		public void PreInitAsComponent()
		{
			CanUseToolStrips = false;
			CanUsePanes = false;
		}

		public override void Init()
		{
			mView = new XmlStylesEditorView(this);
			base.Init();
		}

		public void Open(XmlComputedStylesDocument stylesheet)
		{
			Stylesheet = stylesheet;
			OperationManager.Performed += OperationManager_Performed;
			mView.ReloadTagTree(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Stylesheet != null)
				OperationManager.Performed -= OperationManager_Performed;
			base.Dispose(disposing);
		}

		public override bool OnCommand(CommandContext cc)
		{
			if (cc.Command is FileSaveCommand && !CanSave)
				return false;
			return base.OnCommand(cc);
		}

		internal void SetProperty(XmlStyleSelector selector, string property, string value, string medium)
		{
			Operation op = StartOperation(StringManager.Get(typeof(XmlStylesEditor), 1, "Set ") + property);
			op.AddChange(new SetPropertyXmlStylesEditorChange(Stylesheet, selector, property, value, medium));
			op.Run();
		}

		/// <summary>
		/// An edit, undo or redo here or in the host: the properties shown may have changed. The grid is
		/// reloaded after the event, since an edit in the grid raises it from within the grid's own event.
		/// </summary>
		private void OperationManager_Performed(object sender, OperationEventArgs e)
		{
			if (mView.IsHandleCreated)
				mView.BeginInvoke(new Action(mView.ReloadProperties));
			else
				mView.ReloadProperties();
		}
	}

	/// <summary>
	/// Sets one property of one style in the source of a styles document (null removes it); Undo restores the
	/// value it had.
	/// </summary>
	public class SetPropertyXmlStylesEditorChange : Change
	{
		private XmlComputedStylesDocument mDocument;
		private XmlStyleSelector mSelector;
		private string mProperty;
		private string mValue;
		private string mMedium;
		private string mOldValue;
		private XmlNode mCreated;

		/// <summary>A null medium is Default.</summary>
		public SetPropertyXmlStylesEditorChange(XmlComputedStylesDocument document, XmlStyleSelector selector, string property, string value, string medium = null)
		{
			mDocument = document;
			mSelector = selector;
			mProperty = property;
			mValue = value;
			mMedium = medium;
		}

		public override void Do()
		{
			mOldValue = mDocument.SourceDocument.GetProperty(mSelector, mProperty, mMedium);
			mCreated = mDocument.SourceDocument.SetProperty(mSelector, mProperty, mValue, mMedium);
		}

		/// <summary>Removes what Do created, so the document is as it was.</summary>
		public override void Undo()
		{
			if (mCreated != null)
				mCreated.RemoveNode();
			else
				mDocument.SourceDocument.SetProperty(mSelector, mProperty, mOldValue, mMedium);
		}
	}
}
