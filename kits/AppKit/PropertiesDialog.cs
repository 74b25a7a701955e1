using System;
using System.Collections.Generic;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// The root dialog of a properties editor's pages: it holds the pages (by key), the bag of values they
	/// show, which reads the document lazily, and the editor as the originator of their operations.
	/// </summary>
	public class PropertiesDialog : Dialog
	{
		private List<Dialog> mPages = new List<Dialog>();
		private Dictionary<string, Dialog> mKeyedPages = new Dictionary<string, Dialog>();

		public PropertiesDialog(PropertiesEditor editor)
		{
			OperationOriginator = editor;
			PropertyBag = new LazyPropertyBag(editor, DialogPropertyPath.Delimiter);
		}

		public IList<Dialog> Pages
		{
			get { return mPages; }
		}

		public void AddPage(Dialog page, string key = null)
		{
			page.ParentDialog = this;
			mPages.Add(page);
			if (key != null)
				mKeyedPages[key] = page;
		}

		public Dialog FindPage(string key)
		{
			Dialog page;
			return key != null && mKeyedPages.TryGetValue(key, out page) ? page : null;
		}

		public Dialog FindPageOfType(Type type)
		{
			return mPages.Find(page => type.IsInstanceOfType(page));
		}
	}
}
