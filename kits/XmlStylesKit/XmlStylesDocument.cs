using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.XmlStylesKit
{
	/// <summary>
	/// A styles document: Stylesheet/Style[@Name]/StyleClass[@Name]/Properties[@Medium]/Property[@Name] holds a
	/// class's property value as text (a style's own properties sit straight under the Style), and
	/// Stylesheet/Resources/Resource[@Name] an embedded file, compressed and Base64. A style definition
	/// (.xmlstylesdef) has the same form; there a Style, StyleClass or Property may carry Filters="A|B" (the filter
	/// names, skin types, it applies to; none means all) and Title (the name shown), a Property
	/// Localizable="true" (UI text), and a Style Subclassable="true" (it takes custom classes).
	/// </summary>
	public class XmlStylesDocument
	{
		public XmlDocument XmlDocument { get; private set; }
		public XmlNode XmlRoot { get; private set; }

		/// <summary>
		/// Works on the given element in place, so the document that holds it saves the styles.
		/// </summary>
		public void Load(XmlNode root)
		{
			XmlDocument = root.OwnerDocument;
			XmlRoot = root;
		}

		public void Load(IUrl url)
		{
			XmlDocument document = new XmlDocument();
			XmlDocumentWrapper.Load(document, url);
			Load(document.DocumentElement);
		}

		public XmlNode ResourcesRoot
		{
			get { return XmlRoot.LookupChild("Resources"); }
		}

		public StringList CollectStyles()
		{
			return CollectNames(XmlRoot, "Style", null);
		}

		/// <summary>
		/// The Style element of a selector without class, else the StyleClass element; with a medium, its
		/// Properties element for that medium. Null when missing.
		/// </summary>
		public XmlNode LookupStyleClass(XmlStyleSelector selector, string medium = null)
		{
			XmlNode node = XmlRoot.LookupChildWithAttribute("Style", "Name", selector.Tag);
			if (node != null && selector.ClassName != null)
				node = node.LookupChildWithAttribute("StyleClass", "Name", selector.ClassName);
			if (node != null && medium != null)
				node = node.LookupChildWithAttribute("Properties", "Medium", medium);
			return node;
		}

		public XmlNode AddStyleClass(string tag, string className, XmlNode insertBefore)
		{
			XmlElement node = XmlDocument.CreateElement("StyleClass");
			node.SetAttribute("Name", className);
			return XmlRoot.AquireChildWithAttribute("Style", "Name", tag).InsertBefore(node, insertBefore);
		}

		public StringList CollectClasses(string tag, string medium)
		{
			return CollectNames(LookupStyleClass(new XmlStyleSelector(tag, null)), "StyleClass", medium);
		}

		/// <summary>
		/// The Property elements of the style and, for a class, of the class, in every medium.
		/// </summary>
		public List<XmlNode> CollectPropertyNodes(XmlStyleSelector selector)
		{
			List<XmlNode> nodes = new List<XmlNode>();
			XmlNode style = LookupStyleClass(new XmlStyleSelector(selector.Tag, null));
			XmlNode styleClass = selector.ClassName == null ? null : LookupStyleClass(selector);
			foreach (XmlNode parent in new XmlNode[] { style, styleClass })
				if (parent != null)
					nodes.AddRange(parent.SelectNodes("Properties/Property").Cast<XmlNode>());
			return nodes;
		}

		/// <summary>A null medium is Default.</summary>
		public string GetProperty(XmlStyleSelector selector, string property, string medium)
		{
			return LookupStyleClass(selector, medium ?? Medium.Default.ToString())?.LookupChildWithAttribute("Property", "Name", property)?.InnerText;
		}

		/// <summary>
		/// A null medium is Default; a null value removes the property. Returns the outermost element it had to
		/// create (null when the property was there), whose removal undoes the set.
		/// </summary>
		public XmlNode SetProperty(XmlStyleSelector selector, string property, string value, string medium)
		{
			medium = medium ?? Medium.Default.ToString();
			if (value == null)
			{
				LookupStyleClass(selector, medium)?.LookupChildWithAttribute("Property", "Name", property)?.RemoveNode();
				return null;
			}
			string[] path = selector.ClassName == null
				? new string[] { "Style", "Name", selector.Tag, "Properties", "Medium", medium, "Property", "Name", property }
				: new string[] { "Style", "Name", selector.Tag, "StyleClass", "Name", selector.ClassName, "Properties", "Medium", medium, "Property", "Name", property };
			XmlNode node = XmlRoot, created = null;
			for (int i = 0; i < path.Length; i += 3)
			{
				XmlNode child = node.LookupChildWithAttribute(path[i], path[i + 1], path[i + 2]);
				if (child == null)
				{
					child = node.AquireChildWithAttribute(path[i], path[i + 1], path[i + 2]);
					created = created ?? child;
				}
				node = child;
			}
			node.InnerText = value;
			return created;
		}

		/// <summary>
		/// True when the definition node has no Filters or names one of the filters; a node the definition
		/// lacks (null) is the user's own and shown.
		/// </summary>
		public static bool AppliesTo(XmlNode definition, ICollection<string> filters)
		{
			string attribute = definition?.Attributes["Filters"]?.Value;
			if (attribute == null)
				return true;
			foreach (string filter in attribute.Split('|'))
				if (filters.Contains(filter))
					return true;
			return false;
		}

		public XmlNode LookupResource(string name)
		{
			return ResourcesRoot?.LookupChildWithAttribute("Resource", "Name", name);
		}

		/// <summary>
		/// Embeds the file under the given name and returns the name it got: the same name when that resource
		/// holds the same data, else a numbered one.
		/// </summary>
		public string AcquireResource(IUrl file, string name)
		{
			string data = CompressionHelpers.CompressToBase64(File.ReadAllBytes(file.ToFileSystemPath()));
			string unique = name;
			for (int i = 1; LookupResource(unique) != null; i++)
			{
				if (LookupResource(unique).InnerText == data)
					return unique;
				unique = Path.GetFileNameWithoutExtension(name) + i + Path.GetExtension(name);
			}
			XmlRoot.AcquireChild("Resources").AquireChildWithAttribute("Resource", "Name", unique).InnerText = data;
			return unique;
		}

		/// <summary>
		/// Writes the resources (only those named, when names is given) as files into the folder.
		/// </summary>
		public void ExportResources(IUrl folder, StringList names, bool overwrite)
		{
			if (ResourcesRoot == null)
				return;
			foreach (XmlNode resource in ResourcesRoot.SelectNodes("Resource"))
			{
				string name = resource.Attributes["Name"].Value;
				string path = Path.Combine(folder.ToFileSystemPath(), name);
				if ((names != null && !names.Contains(name)) || (!overwrite && File.Exists(path)))
					continue;
				using (MemoryStream stream = CompressionHelpers.DecompressToMemoryFromBase64(resource.InnerText))
					File.WriteAllBytes(path, stream.ToArray());
			}
		}

		public int GetNumberOfUnusedResources()
		{
			return CollectUnusedResources().Count;
		}

		/// <summary>
		/// Removes the unused resources and their exported files in the folder.
		/// </summary>
		public void CleanupUnusedResources(IUrl folder)
		{
			foreach (XmlNode resource in CollectUnusedResources())
			{
				File.Delete(Path.Combine(folder.ToFileSystemPath(), resource.Attributes["Name"].Value));
				resource.RemoveNode();
			}
		}

		/// <summary>
		/// A resource is used when an attribute or text anywhere in the document outside the resources names
		/// it: a style property, or a property of the skin that holds the styles.
		/// </summary>
		private List<XmlNode> CollectUnusedResources()
		{
			List<XmlNode> unused = new List<XmlNode>();
			XmlNode root = ResourcesRoot;
			if (root == null)
				return unused;
			List<string> values = new List<string>();
			foreach (XmlNode node in XmlDocument.SelectNodes("//@*|//text()"))
			{
				XmlNode owner = node is XmlAttribute ? ((XmlAttribute)node).OwnerElement : node.ParentNode;
				if (owner != root && owner.ParentNode != root)
					values.Add(node.Value);
			}
			foreach (XmlNode resource in root.SelectNodes("Resource"))
			{
				string name = resource.Attributes["Name"].Value;
				if (!values.Exists(v => v.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0))
					unused.Add(resource);
			}
			return unused;
		}

		private static StringList CollectNames(XmlNode parent, string element, string medium)
		{
			StringList names = new StringList();
			if (parent == null)
				return names;
			foreach (XmlNode node in parent.SelectNodes(element))
			{
				string name = node.Attributes["Name"].Value;
				if (!names.Contains(name) && (medium == null || node.LookupChildWithAttribute("Properties", "Medium", medium) != null))
					names.Add(name);
			}
			return names;
		}
	}
}
