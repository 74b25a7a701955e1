namespace TELTATRO.AppKit
{
	/// <summary>
	/// A bag that reads each key it does not hold from the editor's document when asked.
	/// </summary>
	public class LazyPropertyBag : PropertyBag
	{
		private PropertiesEditor mOwner;

		public LazyPropertyBag(PropertiesEditor owner, char delimiter) : base(delimiter)
		{
			mOwner = owner;
		}

		public override object this[string key]
		{
			get
			{
				object value;
				return mValues.TryGetValue(key, out value) ? value : mOwner.GetProperty(GetPath(key));
			}
			set { mValues[key] = value; }
		}
	}
}
