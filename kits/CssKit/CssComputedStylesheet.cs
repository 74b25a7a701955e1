using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using TELTATRO.CoreKit;

namespace TELTATRO.CssKit
{
	public class CssStylesheetLink
	{
		public CssStylesheetLink(IUrl link)
		{
			Link = link;
		}

		public IUrl Link { get; private set; }
	}

	public class CssStylesheetLinkList : List<CssStylesheetLink>
	{
	}

	/// <summary>
	/// The rules of linked CSS files, cascaded onto element nodes. Only simple selectors match (a type or *,
	/// then #id, .class and :root, comma-separated); rules with other selectors and @-rule blocks are skipped.
	/// </summary>
	public class CssComputedStylesheet
	{
		private class Rule
		{
			public string Type;
			public List<string> Ids;
			public List<string> Classes;
			public bool Root;
			public int Specificity;
			public int Order;
			public List<Declaration> Declarations;

			public bool Matches(XmlElement element)
			{
				string[] classes = element.GetAttribute("class").Split(' ');
				return (Type == null || Type.Equals(element.Name, StringComparison.OrdinalIgnoreCase))
					&& Ids.All(id => id == element.GetAttribute("id"))
					&& Classes.All(c => classes.Contains(c))
					&& (!Root || element == element.OwnerDocument.DocumentElement);
			}
		}

		private class Declaration
		{
			public string Name;
			public string Value;
			public bool Important;
		}

		private static readonly Regex sSimpleSelector = new Regex(@"^(?<type>[\w-]+|\*)?(?:#(?<id>[\w-]+)|\.(?<class>[\w-]+)|(?<root>:root))*$");
		private bool mRequireAllLinks;
		private List<Rule> mRules = new List<Rule>();
		private XmlDocument mLookupDocument;

		/// <summary>
		/// With requireAllLinks, TryCompute fails when a linked file cannot be read; else it skips the file.
		/// </summary>
		public CssComputedStylesheet(bool requireAllLinks)
		{
			mRequireAllLinks = requireAllLinks;
		}

		public IEnumerable<CssStylesheetLink> Links { get; private set; }

		/// <summary>
		/// Reads the linked files in order, so that a later file wins over an earlier one at equal specificity.
		/// </summary>
		public bool TryCompute(CssStylesheetLinkList links)
		{
			Links = links;
			mRules.Clear();
			bool complete = true;
			foreach (CssStylesheetLink link in links)
			{
				string path = link.Link.ToFileSystemPath();
				if (File.Exists(path))
					Parse(File.ReadAllText(path));
				else
					complete = false;
			}
			return complete || !mRequireAllLinks;
		}

		/// <summary>
		/// An element with the given id and class under the parent (under a temporary html root when null),
		/// made the first time it is asked for.
		/// </summary>
		public XmlNode AquireTempLookupNode(string elementName, string id, string className, XmlNode parent)
		{
			if (mLookupDocument == null)
			{
				mLookupDocument = new XmlDocument();
				mLookupDocument.AppendChild(mLookupDocument.CreateElement("html"));
			}
			parent = parent ?? mLookupDocument.DocumentElement;
			foreach (XmlElement child in parent.ChildNodes)
				if (child.Name == elementName && child.GetAttribute("id") == (id ?? "") && child.GetAttribute("class") == (className ?? ""))
					return child;
			XmlElement element = mLookupDocument.CreateElement(elementName);
			if (id != null)
				element.SetAttribute("id", id);
			if (className != null)
				element.SetAttribute("class", className);
			return parent.AppendChild(element);
		}

		/// <summary>
		/// The declarations of the matching rules by importance, specificity and order; custom properties are
		/// inherited from the parent element.
		/// </summary>
		public CssComputedStyle GetStyle(XmlNode node)
		{
			CssComputedStyle style = new CssComputedStyle(node.ParentNode is XmlElement ? GetStyle(node.ParentNode) : null);
			var declarations = from rule in mRules
							   where rule.Matches((XmlElement)node)
							   from declaration in rule.Declarations
							   orderby declaration.Important, rule.Specificity, rule.Order
							   select declaration;
			foreach (Declaration declaration in declarations)
				style.Set(declaration.Name, declaration.Value);
			return style;
		}

		private void Parse(string css)
		{
			css = Regex.Replace(css, @"/\*.*?\*/", "", RegexOptions.Singleline);
			for (int start = 0, open; start < css.Length && (open = css.IndexOf('{', start)) >= 0; )
			{
				int close = open;
				for (int depth = 0; close < css.Length; close++)
				{
					depth += css[close] == '{' ? 1 : css[close] == '}' ? -1 : 0;
					if (depth == 0)
						break;
				}
				string prelude = css.Substring(start, open - start);
				prelude = prelude.Substring(prelude.LastIndexOf(';') + 1).Trim();
				string body = css.Substring(open + 1, close - open - 1);
				start = close + 1;
				if (prelude.StartsWith("@"))
					continue;
				List<Declaration> declarations = ParseDeclarations(body);
				foreach (string selector in prelude.Split(','))
				{
					Match m = sSimpleSelector.Match(selector.Trim());
					if (m.Success)
						mRules.Add(CreateRule(m, declarations));
				}
			}
		}

		private Rule CreateRule(Match m, List<Declaration> declarations)
		{
			Rule rule = new Rule()
			{
				Type = m.Groups["type"].Success && m.Groups["type"].Value != "*" ? m.Groups["type"].Value : null,
				Ids = m.Groups["id"].Captures.Cast<Capture>().Select(c => c.Value).ToList(),
				Classes = m.Groups["class"].Captures.Cast<Capture>().Select(c => c.Value).ToList(),
				Root = m.Groups["root"].Success,
				Order = mRules.Count,
				Declarations = declarations
			};
			rule.Specificity = rule.Ids.Count * 10000 + (rule.Classes.Count + (rule.Root ? 1 : 0)) * 100 + (rule.Type != null ? 1 : 0);
			return rule;
		}

		/// <summary>
		/// The declarations of a rule; a ';' inside parentheses (url(data:...)) does not end one.
		/// </summary>
		private static List<Declaration> ParseDeclarations(string body)
		{
			List<Declaration> declarations = new List<Declaration>();
			int depth = 0, start = 0;
			for (int i = 0; i <= body.Length; i++)
			{
				char c = i < body.Length ? body[i] : ';';
				depth += c == '(' ? 1 : c == ')' ? -1 : 0;
				if (c != ';' || depth > 0)
					continue;
				string declaration = body.Substring(start, i - start);
				start = i + 1;
				int colon = declaration.IndexOf(':');
				if (colon <= 0)
					continue;
				string value = declaration.Substring(colon + 1).Trim();
				bool important = value.EndsWith("!important");
				if (important)
					value = value.Substring(0, value.Length - "!important".Length).Trim();
				declarations.Add(new Declaration() { Name = declaration.Substring(0, colon).Trim(), Value = value, Important = important });
			}
			return declarations;
		}
	}
}
