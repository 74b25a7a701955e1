namespace TELTATRO.XmlStylesKit
{
	/// <summary>
	/// The media a style has properties for. The names are the Medium attributes of a styles document.
	/// </summary>
	public enum Medium
	{
		Default,
		Hover,
		Pressed
	}

	/// <summary>
	/// Addresses a style ("Tag") or one of its classes ("Tag.Class").
	/// </summary>
	public class XmlStyleSelector
	{
		public XmlStyleSelector(string tag, string className)
		{
			Tag = tag;
			ClassName = className;
		}

		public XmlStyleSelector(string selector)
		{
			int dot = selector.IndexOf('.');
			Tag = dot < 0 ? selector : selector.Substring(0, dot);
			ClassName = dot < 0 ? null : selector.Substring(dot + 1);
		}

		public string Tag { get; private set; }

		/// <summary>Null for the style itself.</summary>
		public string ClassName { get; private set; }

		public override string ToString()
		{
			return ClassName == null ? Tag : Tag + "." + ClassName;
		}
	}
}
