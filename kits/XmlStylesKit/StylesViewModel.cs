using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TELTATRO.CoreKit;

namespace TELTATRO.XmlStylesKit
{
	/// <summary>
	/// A style in the tree of the hosted styles view.
	/// </summary>
	public class XmlStyleNode
	{
		private List<XmlStyleNode> mChildren = new List<XmlStyleNode>();

		public XmlStyleNode(string tag, bool subclassable)
		{
			Tag = tag;
			Subclassable = subclassable;
		}

		/// <summary>"Tag", or "Tag.Class" for a class node.</summary>
		public string Tag { get; private set; }
		public bool Subclassable { get; private set; }
		public XmlStyleNode Parent { get; private set; }

		public IEnumerable<XmlStyleNode> Children
		{
			get { return mChildren; }
		}

		public void AddChildren(IEnumerable<XmlStyleNode> nodes)
		{
			foreach (XmlStyleNode node in nodes)
			{
				node.Parent = this;
				mChildren.Add(node);
			}
		}

		public void RemoveChild(XmlStyleNode child)
		{
			mChildren.Remove(child);
			child.Parent = null;
		}
	}

	public class XmlStyleClassNode : XmlStyleNode
	{
		public XmlStyleClassNode(string tag, string className, bool isCustom) : base(tag + "." + className, false)
		{
			IsCustom = isCustom;
		}

		/// <summary>A class the user added, which the style definition lacks.</summary>
		public bool IsCustom { get; private set; }
	}

	/// <summary>
	/// What the hosted styles view shows and edits: the skin's styles over the master definition as a tree of
	/// style and class nodes, and the skin's images.
	/// </summary>
	public class StylesViewModel
	{
		private List<XmlStyleNode> mStyles;

		public Dictionary<string, XmlComputedStylesDocument> LocalizationStylesheetMap { get; set; }
		public Medium SelectedMedium { get; set; }
		public XmlStylesDocument StylesDoc { get; set; }
		public XmlStylesDocument MasterDoc { get; set; }
		public IUrl Url { get; set; }
		public bool IsResponsive { get; set; }
		public bool IsPrintable { get; set; }
		public bool ShouldHighlightElement { get; set; }
		public bool DebugMode { get; set; }
		public bool NeedsRefresh { get; set; }
		public XmlStyleNode SelectedStyle { get; set; }

		/// <summary>The escaped names of the skin's images.</summary>
		public List<IUrl> Images { get; } = new List<IUrl>();

		public List<XmlStyleNode> Styles
		{
			get
			{
				if (mStyles == null)
					BuildStyles();
				return mStyles;
			}
		}

		public IEnumerable<XmlStyleClassNode> ClassNodes
		{
			get { return Styles.SelectMany(s => s.Children).OfType<XmlStyleClassNode>(); }
		}

		/// <summary>
		/// Adds a custom class node under each node of the style and returns them.
		/// </summary>
		public List<XmlStyleClassNode> AddStyleClass(string tag, string className)
		{
			List<XmlStyleClassNode> added = new List<XmlStyleClassNode>();
			foreach (XmlStyleNode style in Styles.Where(s => s.Tag == tag))
			{
				XmlStyleClassNode node = new XmlStyleClassNode(tag, className, true);
				style.AddChildren(new XmlStyleNode[] { node });
				added.Add(node);
			}
			return added;
		}

		public void BuildImageList()
		{
			Images.Clear();
			if (StylesDoc.ResourcesRoot != null)
				foreach (XmlNode resource in StylesDoc.ResourcesRoot.SelectNodes("Resource"))
					AddImage(new TELTATRO.CoreKit.Url(TELTATRO.CoreKit.Url.Escape(resource.Attributes["Name"].Value)));
		}

		public void AddImage(TELTATRO.CoreKit.Url relativeUrl)
		{
			Images.Add(relativeUrl);
		}

		private void BuildStyles()
		{
			XmlComputedStylesDocument styles = new XmlComputedStylesDocument(MasterDoc, StylesDoc);
			mStyles = new List<XmlStyleNode>();
			foreach (string tag in styles.CollectStyles())
			{
				XmlNode definition = MasterDoc.LookupStyleClass(new XmlStyleSelector(tag, null));
				XmlStyleNode style = new XmlStyleNode(tag, definition?.Attributes["Subclassable"]?.Value == "true");
				foreach (string className in styles.CollectClasses(tag, null))
					style.AddChildren(new XmlStyleNode[] { new XmlStyleClassNode(tag, className, MasterDoc.LookupStyleClass(new XmlStyleSelector(tag, className)) == null) });
				mStyles.Add(style);
			}
		}
	}
}
