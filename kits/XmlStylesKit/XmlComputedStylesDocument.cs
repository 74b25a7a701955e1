using System.Collections.Generic;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.CssKit;

namespace TELTATRO.XmlStylesKit
{
	/// <summary>
	/// A styles document (the source, which edits change) layered over a style definition (the master).
	/// </summary>
	public class XmlComputedStylesDocument
	{
		public XmlComputedStylesDocument(XmlStylesDocument master, XmlStylesDocument source)
		{
			MasterDocument = master;
			SourceDocument = source;
		}

		public XmlStylesDocument MasterDocument { get; private set; }
		public XmlStylesDocument SourceDocument { get; private set; }

		/// <summary>
		/// The computed style of the project's CSS, against which a publisher resolves var(--x) in values.
		/// </summary>
		public CssComputedStyle CssVariableProvider { get; set; }

		public StringList CollectStyles()
		{
			return Merge(MasterDocument.CollectStyles(), SourceDocument.CollectStyles());
		}

		public StringList CollectClasses(string tag, string medium)
		{
			return Merge(MasterDocument.CollectClasses(tag, medium), SourceDocument.CollectClasses(tag, medium));
		}

		/// <summary>
		/// The source's value over the master's; a class without the property takes its style's. Null when
		/// none has it. A null medium is Default.
		/// </summary>
		public string GetProperty(XmlStyleSelector selector, string property, string medium)
		{
			string value = SourceDocument.GetProperty(selector, property, medium) ?? MasterDocument.GetProperty(selector, property, medium);
			if (value == null && selector.ClassName != null)
				return GetProperty(new XmlStyleSelector(selector.Tag, null), property, medium);
			return value;
		}

		/// <summary>
		/// The UI text of the skin in this document's language: for each style whose definition has Localizable
		/// properties, one item per class of the master and of the skin (or for the style itself when it has
		/// none) and per such property of the style or class. The value is this document's, else the skin's.
		/// </summary>
		public IEnumerable<XmlStyleLocalizationItem> CollectLocalizationItems(string languageCode, XmlComputedStylesDocument skinStylesheet)
		{
			List<XmlStyleLocalizationItem> items = new List<XmlStyleLocalizationItem>();
			foreach (string tag in MasterDocument.CollectStyles())
			{
				XmlStyleSelector styleSelector = new XmlStyleSelector(tag, null);
				List<string> classes = Merge(CollectClasses(tag, null), skinStylesheet.CollectClasses(tag, null));
				if (classes.Count == 0)
					classes.Add(null);
				foreach (string className in classes)
				{
					XmlStyleSelector selector = new XmlStyleSelector(tag, className);
					StringList properties = new StringList();
					foreach (XmlNode node in MasterDocument.CollectPropertyNodes(selector))
						if (node.Attributes["Localizable"]?.Value == "true" && !properties.Contains(node.Attributes["Name"].Value))
							properties.Add(node.Attributes["Name"].Value);
					foreach (string property in properties)
						items.Add(new XmlStyleLocalizationItem()
						{
							StyleName = tag,
							StyleClassName = className,
							StyleTitle = MasterDocument.LookupStyleClass(styleSelector)?.Attributes["Title"]?.Value ?? tag,
							StyleClassTitle = className == null ? null : MasterDocument.LookupStyleClass(selector)?.Attributes["Title"]?.Value ?? className,
							PropertyName = property,
							Value = SourceDocument.GetProperty(selector, property, null) ?? skinStylesheet.GetProperty(selector, property, null)
						});
				}
			}
			return items;
		}

		private static StringList Merge(StringList first, StringList second)
		{
			foreach (string name in second)
				if (!first.Contains(name))
					first.Add(name);
			return first;
		}
	}

	/// <summary>
	/// One localizable property of a style or class, with its current value.
	/// </summary>
	public class XmlStyleLocalizationItem
	{
		public string StyleName { get; internal set; }
		public string StyleClassName { get; internal set; }
		public string StyleTitle { get; internal set; }
		public string StyleClassTitle { get; internal set; }
		public string PropertyName { get; internal set; }
		public string Value { get; internal set; }
	}
}
