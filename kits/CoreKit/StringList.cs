using System;
using System.Collections.Generic;
using System.Linq;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// A list of strings read from and written to one separated text. ToString joins with '|', the form the
	/// skin's list attributes use; Equals compares the items in order.
	/// </summary>
	public class StringList : List<string>
	{
		public StringList()
		{
		}

		/// <summary>Splits text (null gives an empty list); empty items are kept only when keepEmpty.</summary>
		public StringList(string text, char separator, bool keepEmpty)
		{
			Load(text, separator.ToString(), keepEmpty);
		}

		/// <summary>Replaces the items with the non-empty parts of text (null gives an empty list).</summary>
		public void Load(string text, string separator)
		{
			Load(text, separator, false);
		}

		public string Save(string separator)
		{
			return string.Join(separator, this);
		}

		public override string ToString()
		{
			return Save("|");
		}

		public override bool Equals(object obj)
		{
			StringList other = obj as StringList;
			return other != null && this.SequenceEqual(other);
		}

		public override int GetHashCode()
		{
			return this.Aggregate(17, (hash, s) => hash * 31 + (s == null ? 0 : s.GetHashCode()));
		}

		private void Load(string text, string separator, bool keepEmpty)
		{
			Clear();
			if (text != null)
				AddRange(text.Split(new[] { separator }, keepEmpty ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries));
		}
	}
}
