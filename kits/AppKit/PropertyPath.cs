using System;
using System.Collections.Generic;
using System.Linq;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// The path of a property in the edited document, such as [attribute, Toolbar, Buttons]. ToString
	/// joins the segments with '/'.
	/// </summary>
	public class PropertyPath
	{
		protected List<string> mSegments;

		public PropertyPath(params string[] segments)
		{
			mSegments = new List<string>(segments);
		}

		public PropertyPath(string path, char delimiter)
		{
			mSegments = new List<string>(path.Split(delimiter));
		}

		public int Count
		{
			get { return mSegments.Count; }
		}

		public string this[int index]
		{
			get { return mSegments[index]; }
			set { mSegments[index] = value; }
		}

		public string TryGetAt(int index)
		{
			return index >= 0 && index < mSegments.Count ? mSegments[index] : null;
		}

		public string ToString(char delimiter)
		{
			return string.Join(delimiter.ToString(), mSegments);
		}

		public override string ToString()
		{
			return ToString('/');
		}

		public override bool Equals(object obj)
		{
			PropertyPath other = obj as PropertyPath;
			return other != null && mSegments.SequenceEqual(other.mSegments);
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}
	}

	/// <summary>
	/// A path written as a dialog's bag key, its segments joined with Delimiter ("attribute_Toolbar_Buttons").
	/// </summary>
	public class DialogPropertyPath : PropertyPath
	{
		public const char Delimiter = '_';

		public DialogPropertyPath(string path) : base(path, Delimiter)
		{
		}

		public override string ToString()
		{
			return ToString(Delimiter);
		}
	}
}
