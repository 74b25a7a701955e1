using System.Collections.Generic;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// An entry of a list control: the value stored and the label shown. Two items are equal when their
	/// values are.
	/// </summary>
	public class DialogItem
	{
		public DialogItem(object value, string label)
		{
			Value = value;
			Label = label;
			OriginalLabel = label;
		}

		public object Value { get; private set; }

		public string Label { get; set; }

		/// <summary>The label the item was made with.</summary>
		public string OriginalLabel { get; private set; }

		public override string ToString()
		{
			return Label;
		}

		public override bool Equals(object obj)
		{
			DialogItem other = obj as DialogItem;
			return other != null && Equals(Value, other.Value);
		}

		public override int GetHashCode()
		{
			return Value == null ? 0 : Value.GetHashCode();
		}
	}

	public class DialogItemList : List<DialogItem>
	{
	}
}
