/*
 * Tests CatapultSkinFile and CatapultProject directly, without an editor window. Each skin test
 * builds a skin from an XML string through Skin, which attaches a new CatapultProject and the
 * shared Folder, and then checks the skin's behaviour: reading options with their defaults, naming
 * skin types, rewriting links after a rename, handing out default lists, and loading per-language
 * stylesheets. The last test loads a preview project and its targets by name.
 */
using System;
using System.IO;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;
using Xunit;

namespace TELTATRO.Tests
{
	public class ProjectKitTests
	{
		/// <summary>
		/// Base folder for every skin built here. RenameLinksRewritesLinksToRenamedFiles builds its
		/// old and new file paths from this folder's parent, so the link ../Content/a.htm in the
		/// skin resolves to those paths.
		/// </summary>
		private static readonly Url Folder = new Url(Path.Combine(Path.GetTempPath(), "ProjectKitTests", "Project"));

		/// <summary>
		/// Parses the text and installs it as the skin's Document, so each test sees only the
		/// attributes it wrote; LoadXml throws on malformed XML.
		/// </summary>
		private static CatapultSkinFile Skin(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			return new CatapultSkinFile(new CatapultProject(), Folder) { Document = document };
		}

		[Fact]
		public void OptionsFallBackToDefaultsWhenAbsent()
		{
			// A bare root with no attributes or child elements, so every getter below has to
			// produce its fallback value.
			CatapultSkinFile skin = Skin("<Skin/>");
			Assert.Equal(SkinType.HTML5, skin.SkinType);
			Assert.Equal(ComponentType.None, skin.ComponentType);
			Assert.True(skin.EnableAboutBox);
			Assert.False(skin.RemoveImagesOnSave);
			Assert.Equal(300, skin.NavigationPaneWidth);
			Assert.Equal("None", skin.MainMenuPosition);
			Assert.Equal("All", skin.EnableSticky);
			Assert.Equal("Default", skin.TemplateName);
			Assert.Equal(MicroContentComponentViewMode.PlainText, skin.FAQProxyViewMode);
			Assert.Empty(skin.GetTabs());
			// With DefaultTab absent, the raw lookup gives null rather than an empty string.
			Assert.Null(skin.LookupAttributeString("DefaultTab"));

			// TopMenuDepth='x' is not a number, and the test expects 1 for it. EnableSticky is
			// absent here too, yet it reads None rather than the All read above, so its fallback
			// is not a single fixed value.
			skin = Skin("<Skin SkinType='Mobile' ComponentType='StepsListPane' EnableAboutBox='false' Tabs='TOC|Index' Title='T'>"
				+ "<WebHelpOptions NavigationPaneWidth='250' MainMenuPosition='Top' TopMenuDepth='x'/>"
				+ "<ProxyOptions FAQProxyViewMode='Truncated'/></Skin>");
			Assert.Equal(SkinType.Mobile, skin.SkinType);
			Assert.Equal(ComponentType.StepsListPane, skin.ComponentType);
			Assert.False(skin.EnableAboutBox);
			Assert.Equal(250, skin.NavigationPaneWidth);
			Assert.Equal("Top", skin.MainMenuPosition);
			Assert.Equal("None", skin.EnableSticky);
			Assert.Equal(1, skin.TopMenuDepth);
			Assert.Equal("T", skin.Caption);
			Assert.Equal(MicroContentComponentViewMode.Truncated, skin.FAQProxyViewMode);
			// Tabs is split on '|' into a StringList in document order.
			Assert.Equal(new StringList { "TOC", "Index" }, skin.GetTabs());

			// A bool option is written as the lowercase text "true", which the getter reads back.
			skin.CommentsInTopic = true;
			Assert.Equal("true", skin.LookupAttributeString("CommentsInTopic"));
			Assert.True(skin.CommentsInTopic);
		}

		[Fact]
		public void SkinTypesParseAndName()
		{
			// HTML5.ToString() below gives WebHelpResponsive, so the two members share one
			// underlying value. Either spelling therefore parses to the same member, and an
			// unknown text falls back to HTML5, the same as ComponentType falls back to None.
			Assert.Equal(SkinType.WebHelpResponsive, Skin("<Skin SkinType='HTML5'/>").SkinType);
			Assert.Equal(SkinType.HTML5, Skin("<Skin SkinType='WebHelpResponsive'/>").SkinType);
			Assert.Equal(SkinType.HTML5, Skin("<Skin SkinType='Bogus'/>").SkinType);
			Assert.Equal(SkinType.Tri_Pane, Skin("<Skin SkinType='Tri_Pane'/>").SkinType);
			Assert.Equal(ComponentType.None, Skin("<Skin ComponentType='Bogus'/>").ComponentType);
			// The preview image folder (WebHelpSetupDialogPage.OnUpdateUI) and the style filters use these names.
			Assert.Equal("WebHelpResponsive", SkinType.HTML5.ToString());
			// Interpolation goes through ToString too, so the shared value prints as
			// WebHelpResponsive however it is written.
			Assert.Equal("WebHelpResponsive", $"{SkinType.WebHelpResponsive}");
			Assert.Equal("Mobile", SkinType.Mobile.ToString());
			// With no component, ConvertSkinTypeToUI names the skin type; with StepsListPane, it
			// gives the component's spaced name instead.
			Assert.Equal("HTML5", CatapultSkinFile.ConvertSkinTypeToUI(SkinType.HTML5, ComponentType.None));
			Assert.Equal("Steps List Pane", CatapultSkinFile.ConvertSkinTypeToUI(SkinType.HTML5, ComponentType.StepsListPane));
		}

		[Fact]
		public void RenameLinksRewritesLinksToRenamedFiles()
		{
			// Both paths climb from the project folder to a sibling Content folder. The new path
			// also moves the file into Topics, so the relative link must change its folder as well
			// as its name.
			string oldFile = Path.Combine(Folder.ToFileSystemPath(), "..", "Content", "a.htm");
			string newFile = Path.Combine(Folder.ToFileSystemPath(), "..", "Content", "Topics", "b.htm");
			// LogoUrl matches the old file relative to the project folder. Other lacks the ../, so
			// it resolves to a different file and must stay. Buttons is a plain list, and WebURL
			// holds the old file's full path.
			CatapultSkinFile skin = Skin("<Skin LogoUrl='../Content/a.htm' Other='Content/a.htm' Buttons='Home|Back'>"
				+ "<Windows WebURL='" + Path.GetFullPath(oldFile) + "'/></Skin>");
			UrlList from = new UrlList(oldFile), to = new UrlList(newFile);

			// The return value counts rewritten links: LogoUrl and WebURL give 2, and a second run
			// over the rewritten document finds 0.
			Assert.Equal(2, skin.RenameLinks(from, to));
			Assert.Equal("../Content/Topics/b.htm", skin.LookupAttributeString("LogoUrl"));
			// The absolute link takes the new path exactly as passed in, with its .. segment,
			// although it was matched against the normalized old path.
			Assert.Equal(newFile, skin.Document.DocumentElement["Windows"].GetAttribute("WebURL"));
			Assert.Equal("Content/a.htm", skin.LookupAttributeString("Other"));
			Assert.Equal("Home|Back", skin.LookupAttributeString("Buttons"));
			Assert.Equal(0, skin.RenameLinks(from, to));

			// The bag's keys use '_' as separator, matching the attribute_ prefix. The count of 1
			// shows that only LogoUrl matched; the Content/a.htm value and the bool value are not
			// counted.
			PropertyBag bag = new PropertyBag('_');
			bag["attribute_LogoUrl"] = "../Content/a.htm";
			bag["attribute_Other"] = "Content/a.htm";
			bag["attribute_Flag"] = true;
			Assert.Equal(1, skin.RenameLinksInBag(bag, from, to));
			Assert.Equal("../Content/Topics/b.htm", bag["attribute_LogoUrl"]);
			Assert.Equal("Content/a.htm", bag["attribute_Other"]);
		}

		[Fact]
		public void DefaultButtonListsAreFreshCopies()
		{
			CatapultSkinFile skin = Skin("<Skin/>");
			// Each getter is called twice. A list changed after the first call must not show up in
			// the second, so every call has to build a new list.
			foreach (Func<StringList> list in new Func<StringList>[] { () => skin.DefaultToolbarButtons,
				() => CatapultSkinFile.DefaultTopicToolbarButtons, () => CatapultSkinFile.DefaultELearningToolbarButtons,
				() => CatapultSkinFile.DefaultFeedbackUserProfileItems })
			{
				StringList first = list();
				first.Insert(0, "Changed");
				Assert.NotEqual(first, list());
				Assert.DoesNotContain("Changed", list());
			}
			Assert.Equal(new StringList { "Username", "EmailAddress" }, CatapultSkinFile.DefaultFeedbackUserProfileItems);
			// A WebHelp skin's default toolbar differs from that of the empty HTML5 skin, so the
			// instance getter depends on SkinType.
			Assert.NotEqual(skin.DefaultToolbarButtons, Skin("<Skin SkinType='WebHelp'/>").DefaultToolbarButtons);
		}

		[Fact]
		public void StylesComeFromTheSkinAndItsLanguageBlocks()
		{
			// The ToolbarItem style adds the Feedback and Print classes, and the de block under
			// Strings nests its own Stylesheet.
			CatapultSkinFile skin = Skin("<Skin><Stylesheet><Style Name='ToolbarItem'><StyleClass Name='Feedback'/><StyleClass Name='Print'/>"
				+ "</Style></Stylesheet><Strings><Stylesheet lang='de'><Stylesheet><Style Name='X'>Hallo</Style></Stylesheet></Stylesheet></Strings></Skin>");
			// The merged list holds built-in buttons such as Home plus the skin's classes, and
			// Print, which is in both, appears exactly once.
			StringList all = skin.AllToolbarButtons;
			Assert.Contains("Feedback", all);
			Assert.Contains("Home", all);
			Assert.Single(all, "Print");
			Assert.Contains("Feedback", skin.AllTopicToolbarButtons);

			// The de stylesheet comes back in its own XmlDocument. A language with no block gives
			// an empty document rather than null.
			Assert.Equal("Hallo", skin.GetLoadedStylesheetForLanguage("de").SourceDocument.XmlDocument.InnerText);
			Assert.NotSame(skin.Document, skin.GetLoadedStylesheetForLanguage("de").SourceDocument.XmlDocument);
			Assert.Equal("", skin.GetLoadedStylesheetForLanguage("fr").SourceDocument.XmlDocument.InnerText);
		}

		[Fact]
		public void PreviewProjectTakesItsLanguageAndTargets()
		{
			// In a new preview project, xml:lang set afterwards becomes its Language, and the
			// project names no master stylesheet.
			CatapultProject project = new CatapultProject();
			project.LoadNewPreview();
			project.SetProjectProperty("xml:lang", "de-de");
			Assert.Equal("de-de", project.Language);
			Assert.Null(project.GetMasterStylesheetUrl(null));
			// Target names pick the flags: HTML5 is WebHelp2 but not Mobile, while WebHelpMobile
			// is Mobile; the WebHelp target's document carries Type WebHelp.
			Assert.True(project.LoadTarget("HTML5").IsWebHelp2);
			Assert.False(project.LoadTarget("HTML5").IsWebHelpMobile);
			Assert.True(project.LoadTarget("WebHelpMobile").IsWebHelpMobile);
			Assert.Equal("WebHelp", project.LoadTarget("WebHelp").Document.DocumentElement.GetAttribute("Type"));
		}
	}
}
