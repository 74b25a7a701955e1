/*
 * Tests of the XmlKit helpers on XmlNode: finding or adding child elements, removing a node and
 * putting it back at an index, reading and writing typed attributes, and saving and loading
 * documents through IUrl. Each test builds its own document and checks the result by its OuterXml.
 */
using System.IO;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using Xunit;

namespace TELTATRO.Tests
{
	public class XmlKitTests
	{
		/// <summary>
		/// Parses the text into a fresh document and returns its root element.
		/// </summary>
		private static XmlElement Skin(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc.DocumentElement;
		}

		[Fact]
		public void ChildrenAreAcquiredAndLookedUp()
		{
			XmlElement skin = Skin("<Skin><Toolbar/></Skin>");
			Assert.Same(skin.LookupChild("Toolbar"), skin.AcquireChild("Toolbar"));
			Assert.Null(skin.LookupChild("Strings"));
			// Acquire returns the existing child when there is one and appends a new one
			// otherwise, as the OuterXml below shows.
			XmlNode strings = skin.AcquireChild("Strings");
			Assert.Same(strings, skin.AcquireChild("Strings"));

			XmlNode de = strings.AquireChildWithAttribute("Stylesheet", "lang", "de");
			Assert.Same(de, strings.AquireChildWithAttribute("Stylesheet", "lang", "de"));
			Assert.Same(de, XmlNodeWrapper.LookupChildWithAttribute(strings, "Stylesheet", "lang", "de"));
			Assert.Null(strings.LookupChildWithAttribute("Stylesheet", "lang", "fr"));
			Assert.Equal("<Skin><Toolbar /><Strings><Stylesheet lang=\"de\" /></Strings></Skin>", skin.OuterXml);
		}

		[Fact]
		public void RemovedNodeIsInsertedBackInPlace()
		{
			XmlElement skin = Skin("<Skin><a/><b/><c/></Skin>");
			XmlNode b = skin.LookupChild("b");
			int index = XmlNodeWrapper.GetChildIndex(b);
			XmlNodeWrapper.RemoveNode(b);
			Assert.Equal("<Skin><a /><c /></Skin>", skin.OuterXml);
			XmlNodeWrapper.InsertChildAt(skin, index, b);
			Assert.Equal("<Skin><a /><b /><c /></Skin>", skin.OuterXml);
			skin.LookupChild("c").RemoveNode();
			// After c is removed only a and b remain, so index 2 is one past the end and d is
			// appended.
			XmlNodeWrapper.InsertChildAt(skin, 2, skin.OwnerDocument.CreateElement("d"));
			Assert.Equal("<Skin><a /><b /><d /></Skin>", skin.OuterXml);
		}

		[Fact]
		public void AttributesAreReadAndWritten()
		{
			XmlNode skin = Skin("<Skin Version=\"x\" Tabs=\"TOC||Index\" Logo=\" \"/>");
			// "x" is not a number, so the default 1 comes back.
			Assert.Equal(1, skin.GetAttributeInt("Version", 1));
			skin.SetAttribute("Version", 3);
			Assert.Equal(3, skin.GetAttributeInt("Version", 1));
			// The empty entry between the two bars is dropped.
			Assert.Equal(new[] { "TOC", "Index" }, skin.GetAttributeStringList("Tabs", '|'));
			Assert.Empty(skin.GetAttributeStringList("Buttons", '|'));
			// With these arguments a value of only a space reads as null; the plain call below
			// keeps it.
			Assert.Null(XmlNodeWrapper.GetAttributeString(skin, "Logo", null, true, null, true));
			Assert.Equal(" ", XmlNodeWrapper.GetAttributeString(skin, "Logo"));
			skin.SetAttributeString("Logo", null);
			Assert.Null(XmlNodeWrapper.GetAttributeString(skin, "Logo"));
		}

		[Fact]
		public void DocumentsAreSavedAndLoadedThroughUrls()
		{
			IUrl dir = Url.GenerateTemporaryDirectory(Url.ApplicationTempPath, "x");
			// The test never makes the "new" folder itself, so Save has to write into a path that
			// is not there yet.
			IUrl file = dir.AddFolder("new").AddFile("RecentLinks.xml");
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<RecentLinks><Dialog Name=\"d\"/></RecentLinks>");
			XmlDocumentWrapper.Save(doc, file);
			XmlDocument read = new XmlDocument();
			XmlDocumentWrapper.Load(read, file);
			Assert.Equal(doc.OuterXml, read.OuterXml);
			Directory.Delete(dir.ToFileSystemPath(), true);
		}
	}
}
