using System.Collections.Generic;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Property values by key; a key is a property path joined with the bag's Delimiter ('/' unless
	/// given). A missing key reads null.
	/// </summary>
	public class PropertyBag
	{
		protected Dictionary<string, object> mValues = new Dictionary<string, object>();

		public PropertyBag() : this('/')
		{
		}

		public PropertyBag(char delimiter)
		{
			Delimiter = delimiter;
		}

		public char Delimiter { get; private set; }

		public virtual object this[string key]
		{
			get
			{
				object value;
				return mValues.TryGetValue(key, out value) ? value : null;
			}
			set { mValues[key] = value; }
		}

		public int Count
		{
			get { return mValues.Count; }
		}

		public IEnumerable<string> Keys
		{
			get { return new List<string>(mValues.Keys); }
		}

		public bool ContainsKey(string key)
		{
			return mValues.ContainsKey(key);
		}

		public bool Remove(string key)
		{
			return mValues.Remove(key);
		}

		public PropertyPath GetPath(string key)
		{
			return new PropertyPath(key, Delimiter);
		}
	}

	/// <summary>
	/// What starts undoable operations for a dialog: the editor whose document its pages edit.
	/// </summary>
	public interface IOperationOriginator
	{
		Operation StartOperation(string prettyName);
	}
}
