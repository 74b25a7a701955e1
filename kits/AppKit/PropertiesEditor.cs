using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using TELTATRO.XmlKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// An editor whose user interface is a properties dialog of pages bound to the document by property path:
	/// attribute/Name is an attribute of the root element, attribute/E1/.../Name
	/// an attribute of the child element path E1/..., innerText/E1/... the text of that element. Values are
	/// stored as text; null removes the attribute or the text.
	/// </summary>
	public class PropertiesEditor : Editor
	{
		protected IPropertiesPaneView mPaneView;

		public PropertiesDialog PropertiesDialog { get; private set; }

		/// <summary>Key of the page shown first.</summary>
		public string StartupPage { get; set; }

		public override IPaneView PaneView
		{
			get { return mPaneView; }
		}

		/// <summary>Makes the properties dialog, has LoadPropertyPages fill it, then makes the pane view.</summary>
		protected override void OnOpened()
		{
			PropertiesDialog = new PropertiesDialog(this);
			LoadPropertyPages();
			mPaneView = CreatePaneView();
			base.OnOpened();
		}

		protected virtual void LoadPropertyPages()
		{
		}

		protected virtual IPropertiesPaneView CreatePaneView()
		{
			return Application.Shared.CreatePropertiesPaneView(this);
		}

		/// <summary>Commits the values still being edited in the pages' controls.</summary>
		public void EndEditing()
		{
			foreach (Dialog page in PropertiesDialog.Pages)
				page.ValidateChildren();
		}

		/// <summary>
		/// After an undo or redo the shown pages are refreshed as when shown again: not every change is one they
		/// follow by path (the UI Text grid shows the language stylesheets).
		/// </summary>
		public override bool OnCommand(CommandContext cc)
		{
			bool handled = base.OnCommand(cc);
			if (!cc.InUpdate && (cc.Command is EditUndoCommand || cc.Command is EditRedoCommand))
				foreach (Dialog page in PropertiesDialog.Pages.Where(p => p.Visible))
					page.DialogShown();
			return handled;
		}

		/// <summary>The value shown for a property the document lacks.</summary>
		public virtual object GetDefaultValue(PropertyPath path, object defValue)
		{
			return defValue;
		}

		/// <summary>The property's text in the document, or null when the document lacks it.</summary>
		public string GetProperty(PropertyPath path)
		{
			bool attribute = path[0] == "attribute";
			XmlElement element = GetElement(path, attribute ? path.Count - 1 : path.Count, false);
			if (element == null)
				return null;
			if (attribute)
				return element.HasAttribute(path[path.Count - 1]) ? element.GetAttribute(path[path.Count - 1]) : null;
			return element.HasChildNodes ? element.InnerText : null;
		}

		/// <summary>
		/// Writes the value as text (booleans "true"/"false", enums by name, lists joined with '|'), creating
		/// the elements on the way; null removes the attribute or the element's text.
		/// </summary>
		public virtual void SetProperty(PropertyPath path, object value)
		{
			string text = value == null ? null : value is bool ? ((bool)value ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
			bool attribute = path[0] == "attribute";
			XmlElement element = GetElement(path, attribute ? path.Count - 1 : path.Count, text != null);
			if (element == null)
				return;
			if (!attribute)
			{
				if (text == null)
					element.IsEmpty = true;
				else
					element.InnerText = text;
			}
			else if (text == null)
				element.RemoveAttribute(path[path.Count - 1]);
			else
				element.SetAttribute(path[path.Count - 1], text);
		}

		/// <summary>The element named by segments 1 to end-1 of path, below the root element.</summary>
		private XmlElement GetElement(PropertyPath path, int end, bool create)
		{
			XmlNode node = mDocument.DocumentElement;
			for (int i = 1; i < end && node != null; i++)
				node = create ? node.AcquireChild(path[i]) : node.LookupChild(path[i]);
			return (XmlElement)node;
		}
	}
}
