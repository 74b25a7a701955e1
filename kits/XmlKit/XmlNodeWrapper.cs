using System.Xml;
using TELTATRO.CoreKit;

namespace TELTATRO.XmlKit
{
	/// <summary>
	/// Helpers on XML nodes, callable as extension methods. Acquire... (also spelled Aquire...) finds a child
	/// element and creates it when it is missing; Lookup... finds it or gives null.
	/// </summary>
	public static class XmlNodeWrapper
	{
		public static XmlNode LookupChild(this XmlNode node, string name)
		{
			return node[name];
		}

		public static XmlNode AcquireChild(this XmlNode node, string name)
		{
			return node.LookupChild(name) ?? node.AddChild(name);
		}

		public static XmlNode LookupChildWithAttribute(this XmlNode node, string name, string attribute, string value)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.Element && child.Name == name && child.GetAttributeString(attribute) == value)
					return child;
			}
			return null;
		}

		public static XmlNode AquireChildWithAttribute(this XmlNode node, string name, string attribute, string value)
		{
			XmlNode child = node.LookupChildWithAttribute(name, attribute, value);
			if (child == null)
			{
				child = node.AddChild(name);
				child.SetAttributeString(attribute, value);
			}
			return child;
		}

		/// <summary>Appends a new element.</summary>
		public static XmlNode AddChild(this XmlNode parent, string name)
		{
			return parent.AppendChild(parent.OwnerDocument.CreateElement(name));
		}

		/// <summary>Detaches the node from its parent.</summary>
		public static void RemoveNode(this XmlNode node)
		{
			node.ParentNode.RemoveChild(node);
		}

		/// <summary>The node's index among its parent's child nodes.</summary>
		public static int GetChildIndex(this XmlNode node)
		{
			int index = 0;
			for (XmlNode n = node.PreviousSibling; n != null; n = n.PreviousSibling)
				index++;
			return index;
		}

		/// <summary>Inserts child so that its index becomes index (appended past the end).</summary>
		public static void InsertChildAt(this XmlNode parent, int index, XmlNode child)
		{
			if (index < parent.ChildNodes.Count)
				parent.InsertBefore(child, parent.ChildNodes[index]);
			else
				parent.AppendChild(child);
		}

		/// <summary>
		/// The attribute's value, or defaultValue when it is missing. trim trims the value, namespaceUri names the
		/// attribute's namespace, emptyIsDefault gives defaultValue for an empty value.
		/// </summary>
		public static string GetAttributeString(this XmlNode node, string name, string defaultValue = null, bool trim = false, string namespaceUri = null, bool emptyIsDefault = false)
		{
			XmlAttribute attribute = namespaceUri == null ? node.Attributes[name] : node.Attributes[name, namespaceUri];
			string value = attribute == null ? null : trim ? attribute.Value.Trim() : attribute.Value;
			return value == null || emptyIsDefault && value.Length == 0 ? defaultValue : value;
		}

		/// <summary>Sets the attribute; null removes it.</summary>
		public static void SetAttributeString(this XmlNode node, string name, string value)
		{
			XmlElement element = (XmlElement)node;
			if (value == null)
				element.RemoveAttribute(name);
			else
				element.SetAttribute(name, value);
		}

		/// <summary>Sets the attribute to the value's text.</summary>
		public static void SetAttribute(this XmlNode node, string name, object value)
		{
			node.SetAttributeString(name, value.ToString());
		}

		public static int GetAttributeInt(this XmlNode node, string name, int defaultValue)
		{
			int value;
			return int.TryParse(node.GetAttributeString(name), out value) ? value : defaultValue;
		}

		/// <summary>The attribute split on separator; empty when it is missing.</summary>
		public static StringList GetAttributeStringList(this XmlNode node, string name, char separator)
		{
			return new StringList(node.GetAttributeString(name), separator, false);
		}
	}
}
