/*
 * Exercises the layered XML styles model and the CSS computation on in-memory documents and small
 * temporary files. A fixed master stylesheet and a skin's Stylesheet element are loaded into two
 * XmlStylesDocument objects and combined in an XmlComputedStylesDocument. Edits go to the skin
 * layer, and reads fall back to the master. The tests cover adding and collecting style classes,
 * per-medium properties with undo and redo through OperationManager, and resources that are
 * acquired, exported, counted and cleaned up. A last test resolves CSS custom properties across
 * two linked stylesheet files.
 */
using System.IO;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.CssKit;
using TELTATRO.XmlStylesEditorKit;
using TELTATRO.XmlStylesKit;
using Xunit;

namespace TELTATRO.Tests
{
	public class StylesKitTests
	{
		/// <summary>
		/// Master layer: ToolbarItem has a Default BackgroundRepeat of repeat, a Print class that
		/// has Hover properties, and a Home class with none. Every fallback and collection result
		/// below rests on exactly this content.
		/// </summary>
		private const string Master = "<Stylesheet><Style Name='ToolbarItem'>"
			+ "<Properties Medium='Default'><Property Name='BackgroundRepeat'>repeat</Property></Properties>"
			+ "<StyleClass Name='Print'><Properties Medium='Hover'/></StyleClass><StyleClass Name='Home'/></Style></Stylesheet>";

		/// <summary>
		/// Parses the master from Master and the source from the skin XML's Stylesheet child, then
		/// layers source over master. The parsed skin is handed out so tests can check which
		/// document new nodes belong to.
		/// </summary>
		private static XmlComputedStylesDocument Load(string skin, out XmlDocument skinDocument)
		{
			XmlDocument master = new XmlDocument();
			master.LoadXml(Master);
			XmlStylesDocument masterStyles = new XmlStylesDocument(), source = new XmlStylesDocument();
			masterStyles.Load(master.DocumentElement);
			skinDocument = new XmlDocument();
			skinDocument.LoadXml(skin);
			// The indexer returns the first Stylesheet child, so every skin string passed in must
			// contain one.
			source.Load(skinDocument.DocumentElement["Stylesheet"]);
			return new XmlComputedStylesDocument(masterStyles, source);
		}

		[Fact]
		public void ClassesAreAddedCollectedOverBothLayersAndRemoved()
		{
			XmlDocument skin;
			XmlComputedStylesDocument styles = Load("<Skin><Stylesheet/></Skin>", out skin);
			XmlNode added = styles.SourceDocument.AddStyleClass("ToolbarItem", "Mine", null);
			// Print already exists in the master; adding it here puts a copy in the source layer,
			// which the per-layer collection below shows.
			styles.SourceDocument.AddStyleClass("ToolbarItem", "Print", null);

			Assert.Same(added, styles.SourceDocument.LookupStyleClass(new XmlStyleSelector("ToolbarItem.Mine")));
			Assert.Same(skin, added.OwnerDocument);
			// The combined list gives master classes first, in master order, and then source-only
			// classes. Print appears once even though both layers hold it.
			Assert.Equal(new[] { "Print", "Home", "Mine" }, styles.CollectClasses("ToolbarItem", null));
			// With a medium given, only classes that have properties for that medium count, so
			// only Print qualifies, through its Hover properties in the master.
			Assert.Equal(new[] { "Print" }, styles.CollectClasses("ToolbarItem", "Hover"));
			// The source layer alone holds just the two classes added here, in the order they were
			// added.
			Assert.Equal(new[] { "Mine", "Print" }, styles.SourceDocument.CollectClasses("ToolbarItem", null));

			added.ParentNode.RemoveChild(added);
			// A selector built from type and class finds the same node as the dotted form. After a
			// plain DOM removal, the lookup returns null.
			Assert.Null(styles.SourceDocument.LookupStyleClass(new XmlStyleSelector("ToolbarItem", "Mine")));
			// Print stays because it is still present in both layers.
			Assert.Equal(new[] { "Print", "Home" }, styles.CollectClasses("ToolbarItem", null));
		}

		[Fact]
		public void PropertiesAreSetPerMediumAndUndone()
		{
			XmlDocument skin;
			XmlComputedStylesDocument styles = Load("<Skin><Stylesheet/></Skin>", out skin);
			XmlStyleSelector mine = new XmlStyleSelector("ToolbarItem", "Mine");
			// Mine exists in neither layer, so setting a Hover property creates it in the source
			// with Hover properties only.
			styles.SourceDocument.SetProperty(mine, "BackgroundRepeat", "no-repeat", Medium.Hover.ToString());

			Assert.Equal("no-repeat", styles.GetProperty(mine, "BackgroundRepeat", "Hover"));
			// With no medium the read falls back to the master's ToolbarItem Default value,
			// repeat, because the source has no Default properties for Mine.
			Assert.Equal("repeat", styles.GetProperty(mine, "BackgroundRepeat", null));
			// A named medium that is set in neither layer gives null rather than the Default
			// value.
			Assert.Null(styles.GetProperty(mine, "BackgroundRepeat", "Pressed"));
			// A lookup with a medium finds the class only where properties for that medium exist,
			// so Hover is found and Default is not.
			Assert.NotNull(styles.SourceDocument.LookupStyleClass(mine, "Hover"));
			Assert.Null(styles.SourceDocument.LookupStyleClass(mine, "Default"));

			OperationManager manager = new OperationManager();
			Operation op = manager.StartOperation(null, "Set");
			// Running the change through an operation makes it undoable. With no medium named, it
			// writes to Default and leaves Hover's no-repeat as it was.
			op.AddChange(new SetPropertyXmlStylesEditorChange(styles, mine, "BackgroundRepeat", "repeat-x"));
			op.Run();
			Assert.Equal("repeat-x", styles.SourceDocument.GetProperty(mine, "BackgroundRepeat", "Default"));
			Assert.Equal("no-repeat", styles.GetProperty(mine, "BackgroundRepeat", "Hover"));
			// Undo removes the Default properties the change created, not just the value, so the
			// read falls back to the master's repeat again.
			manager.Undo();
			Assert.Null(styles.SourceDocument.LookupStyleClass(mine, "Default"));
			Assert.Equal("repeat", styles.GetProperty(mine, "BackgroundRepeat", null));
			manager.Redo();
			Assert.Equal("repeat-x", styles.GetProperty(mine, "BackgroundRepeat", null));
		}

		[Fact]
		public void ResourcesAreAcquiredExportedCountedAndCleaned()
		{
			XmlDocument skin;
			// The skin's Icon attribute names c.ico, which later keeps that resource counted as
			// used.
			XmlStylesDocument source = Load("<Skin Icon='c.ico'><Stylesheet/></Skin>", out skin).SourceDocument;
			string folder = Url.GenerateTemporaryDirectory(Url.ApplicationTempPath, "styles").ToFileSystemPath();
			string file = Path.Combine(folder, "in.bin");
			File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
			Assert.Equal("a.png", source.AcquireResource(new Url(file), "a.png"));
			// The same bytes under the same name return the same name, so no second copy is added.
			Assert.Equal("a.png", source.AcquireResource(new Url(file), "a.png"));
			Assert.Equal("c.ico", source.AcquireResource(new Url(file), "c.ico"));
			File.WriteAllBytes(file, new byte[] { 4 });
			// Different bytes under a taken name get a numbered name, so a.png becomes a1.png.
			Assert.Equal("a1.png", source.AcquireResource(new Url(file), "a.png"));
			// The resources root now holds three entries: a.png, c.ico and a1.png.
			Assert.Equal(3, source.ResourcesRoot.ChildNodes.Count);

			IUrl export = new Url(Path.Combine(folder, "out"));
			Directory.CreateDirectory(export.ToFileSystemPath());
			source.ExportResources(export, null, false);
			// Export writes each resource under its stored name, so a1.png holds the second
			// content.
			Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(Path.Combine(export.ToFileSystemPath(), "a1.png")));

			source.SetProperty(new XmlStyleSelector("Frame"), "BackgroundImage", "url('a.png')", null);
			// a.png is used through this property and c.ico through the Icon attribute, which
			// leaves a1.png as the one unused resource.
			Assert.Equal(1, source.GetNumberOfUnusedResources());
			// Cleanup drops a1.png from the document and deletes its exported file, but keeps
			// a.png on disk.
			source.CleanupUnusedResources(export);
			Assert.Null(source.LookupResource("a1.png"));
			Assert.False(File.Exists(Path.Combine(export.ToFileSystemPath(), "a1.png")));
			Assert.True(File.Exists(Path.Combine(export.ToFileSystemPath(), "a.png")));
			Assert.Equal(0, source.GetNumberOfUnusedResources());
		}

		[Fact]
		public void CustomPropertyOfBodyComesFromTheLaterLinkedFile()
		{
			string folder = Url.GenerateTemporaryDirectory(Url.ApplicationTempPath, "css").ToFileSystemPath();
			// a.css sets --x and --y on :root, --w as !important on html, and body rules that use
			// var(). b.css, linked after it, sets --x to green and --w to b.
			File.WriteAllText(Path.Combine(folder, "a.css"), "/* x */ :root { --x: red; --y: 1px; } html { --w: a !important } body { color: var(--x); }\n"
				+ "body.other, p { --y: 9px } @media print { body { --x: black; } } body { margin: var(--z, 2px) }");
			File.WriteAllText(Path.Combine(folder, "b.css"), ":root { --x: green; --w: b }");
			CssStylesheetLinkList links = new CssStylesheetLinkList();
			links.Add(new CssStylesheetLink(new Url(Path.Combine(folder, "a.css"))));
			links.Add(new CssStylesheetLink(new Url(Path.Combine(folder, "b.css"))));
			CssComputedStylesheet sheet = new CssComputedStylesheet(false);

			Assert.True(sheet.TryCompute(links));
			CssComputedStyle body = sheet.GetStyle(sheet.AquireTempLookupNode("body", null, null, null));
			Assert.Equal("green", body.GetPropertyValue("--x"));
			// --x comes from the later file, and color resolves var(--x) to that final value, not
			// to a.css's red.
			Assert.Equal("green", body.GetPropertyValue("color"));
			// --w stays a: the !important declaration outranks b.css's later, non-important one.
			Assert.Equal("a", body.GetPropertyValue("--w"));
			// --y keeps 1px, because the 9px rule applies to body.other and p, not to plain body.
			Assert.Equal("1px", body.GetPropertyValue("--y"));
			// --z is defined nowhere, so var() takes its 2px fallback.
			Assert.Equal("2px", body.GetPropertyValue("margin"));
			links.Add(new CssStylesheetLink(new Url(Path.Combine(folder, "missing.css"))));
			// With a missing linked file, TryCompute on a sheet built with true returns false.
			Assert.False(new CssComputedStylesheet(true).TryCompute(links));
		}
	}
}
