using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Sets properties of a properties editor's document: the new values on Do, the old ones on Undo. Each
	/// value is written to the document, stored in the properties dialog's bag and shown on every page.
	/// </summary>
	public class PropertyChange : Change
	{
		private PropertiesEditor mEditor;

		public PropertyChange(PropertiesEditor editor, PropertyBag propertyBag, PropertyBag undoPropertyBag)
		{
			mEditor = editor;
			PropertyBag = propertyBag;
			UndoPropertyBag = undoPropertyBag;
		}

		public PropertyBag PropertyBag { get; private set; }
		public PropertyBag UndoPropertyBag { get; private set; }

		public override void Do()
		{
			Apply(PropertyBag);
		}

		public override void Undo()
		{
			Apply(UndoPropertyBag);
		}

		private void Apply(PropertyBag bag)
		{
			foreach (string key in bag.Keys)
			{
				PropertyPath path = bag.GetPath(key);
				mEditor.SetProperty(path, bag[key]);
				mEditor.PropertiesDialog.SetPath(path, bag[key]);
			}
		}
	}
}
