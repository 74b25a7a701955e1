using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// A skin: an XML document whose root carries SkinType, ComponentType and the skin's options as
	/// attributes (some on child elements such as WebHelpOptions), and whose Stylesheet child holds
	/// its styles. Each option property reads its attribute and falls back to the value the output
	/// uses when the attribute is absent.
	/// </summary>
	public class CatapultSkinFile
	{
		public const string Extension = ".skin";
		public const int CurrentVersion = 2;

		private static readonly string[] FrameToolbarButtons = { "Home", "Back", "Forward", "Stop", "Refresh", "Print", "QuickSearch", "ExpandAll", "CollapseAll", "RemoveHighlight", "AddTopicToFavorites", "ToggleNavigationPane", "Filler" };
		private static readonly string[] TopicToolbarButtons = { "PreviousTopic", "NextTopic", "Print", "ExpandAll", "CollapseAll", "RemoveHighlight", "SubmitAnswer", "Filler" };

		private IUrl mFolder;
		private XmlDocument mDocument;
		private XmlStylesDocument mMaster;
		private XmlComputedStylesDocument mStylesheet;

		public CatapultSkinFile(CatapultProject project) : this(project, null)
		{
		}

		/// <summary>
		/// folder is the base of the skin's relative links; null means the project's BaseUrl.
		/// </summary>
		public CatapultSkinFile(CatapultProject project, IUrl folder)
		{
			Project = project;
			mFolder = folder;
			LocalizationStylesheetMap = new Dictionary<string, XmlComputedStylesDocument>();
		}

		public CatapultProject Project { get; private set; }

		public XmlDocument Document
		{
			get { return mDocument; }
			set
			{
				mDocument = value;
				mMaster = null;
				mStylesheet = null;
			}
		}

		public static StringList DefaultTopicToolbarButtons => new StringList { "PreviousTopic", "NextTopic", "Separator", "ExpandAll", "CollapseAll", "Separator", "Print" };
		public static StringList DefaultELearningToolbarButtons => new StringList { "PreviousTopic", "NextTopic", "Separator", "SubmitAnswer" };
		public static StringList DefaultFeedbackUserProfileItems => new StringList { "Username", "EmailAddress" };

		/// <summary>
		/// The kind's name for the editor's title, e.g. "HTML5" or "Steps List Pane".
		/// </summary>
		public static string ConvertSkinTypeToUI(SkinType skinType, ComponentType componentType)
		{
			if (componentType != ComponentType.None)
				return Regex.Replace(componentType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
			return skinType == SkinType.HTML5 ? "HTML5" : skinType.ToString().Replace('_', '-');
		}

		public SkinType SkinType => GetEnum(null, "SkinType", SkinType.HTML5);
		public ComponentType ComponentType => GetEnum(null, "ComponentType", ComponentType.None);

		/// <summary>
		/// The style definition the skin's styles are computed over.
		/// </summary>
		public IUrl XmlStylesUrl => new Url(SkinType == SkinType.FeedbackSkinFile ? "resources:Stylesheets/FeedbackSkin.xmlstylesdef" : "resources:Stylesheets/MasterSkin.xmlstylesdef");

		/// <summary>
		/// The skin's own Stylesheet element (created when missing) over the style definition.
		/// </summary>
		public XmlComputedStylesDocument Stylesheet
		{
			get
			{
				if (mStylesheet == null)
				{
					XmlStylesDocument source = new XmlStylesDocument();
					source.Load(mDocument.DocumentElement.AcquireChild("Stylesheet"));
					mStylesheet = new XmlComputedStylesDocument(Master, source);
				}
				return mStylesheet;
			}
		}

		/// <summary>
		/// The loaded UI text stylesheets by language; the editor writes them into Strings on save.
		/// </summary>
		public Dictionary<string, XmlComputedStylesDocument> LocalizationStylesheetMap { get; private set; }

		/// <summary>
		/// A copy, in a document of its own, of the language's block under Strings, or an empty
		/// stylesheet when the skin has none.
		/// </summary>
		public XmlComputedStylesDocument GetLoadedStylesheetForLanguage(string language)
		{
			XmlNode strings = mDocument.DocumentElement.LookupChild("Strings");
			XmlNode block = strings == null ? null : strings.LookupChildWithAttribute("Stylesheet", "lang", language);
			XmlNode saved = block == null ? null : block.ChildNodes.OfType<XmlElement>().FirstOrDefault();
			XmlDocument document = new XmlDocument();
			document.AppendChild(saved != null ? document.ImportNode(saved, true) : document.CreateElement("Stylesheet"));
			XmlStylesDocument source = new XmlStylesDocument();
			source.Load(document.DocumentElement);
			return new XmlComputedStylesDocument(Master, source);
		}

		public StringList GetTabs()
		{
			return mDocument.DocumentElement.GetAttributeStringList("Tabs", '|');
		}

		public string LookupAttributeString(string name)
		{
			return mDocument.DocumentElement.GetAttributeString(name);
		}

		/// <summary>
		/// Rewrites every attribute in the document that links to a file in from, so that it links to
		/// the matching file in to; returns the number of values changed.
		/// </summary>
		public int RenameLinks(UrlList from, UrlList to)
		{
			int count = 0;
			foreach (XmlAttribute attribute in mDocument.SelectNodes("//@*"))
			{
				string renamed = RenameLink(attribute.Value, from, to);
				if (renamed != null)
				{
					attribute.Value = renamed;
					count++;
				}
			}
			return count;
		}

		public int RenameLinksInBag(PropertyBag bag, UrlList from, UrlList to)
		{
			int count = 0;
			foreach (string key in bag.Keys)
			{
				string renamed = RenameLink(bag[key] as string, from, to);
				if (renamed != null)
				{
					bag[key] = renamed;
					count++;
				}
			}
			return count;
		}

		public IUrl DefaultAboutImage => new Url("resources:Images/SkinEditor/AboutBox.png");
		public string TemplateName => GetString(null, "TemplateName", "Default");

		/// <summary>
		/// The SkinID attribute, else the skin file's name.
		/// </summary>
		public string SkinID
		{
			get
			{
				string file = mDocument.BaseURI.Length == 0 ? "" : Path.GetFileNameWithoutExtension(new Uri(mDocument.BaseURI).LocalPath);
				return GetString(null, "SkinID", file);
			}
		}

		public string Caption => GetString(null, "Title", "");
		public bool EnableAboutBox => GetBool(null, "EnableAboutBox", true);
		public bool EnableSubItemsToc => GetBool(null, "EnableSubItemsToc", true);
		public bool EnableSubItemsBrowseSequence => GetBool(null, "EnableSubItemsBrowseSequence", true);
		public bool EnableSubItemsIndex => GetBool(null, "EnableSubItemsIndex", true);
		public bool EnableResponsiveOutput => GetBool(null, "EnableResponsiveOutput", true);
		public bool DisplayNotificationOptions => GetBool(null, "DisplayNotificationOptions", true);

		public bool CommentsInTopic
		{
			get { return GetBool(null, "CommentsInTopic", false); }
			set { mDocument.DocumentElement.SetAttributeString("CommentsInTopic", Value.GetStringValue(value)); }
		}

		public bool DisplayCommunitySearchResults => GetBool(null, "DisplayCommunitySearchResults", true);
		public int CommunitySearchResultsCount => GetInt(null, "CommunitySearchResultsCount", 3);
		public bool RemoveImagesOnSave => GetBool(null, "RemoveImagesOnSave", false);
		public int NavigationPaneWidth => GetInt("WebHelpOptions", "NavigationPaneWidth", 300);
		public string NavigationPanePosition => GetString("WebHelpOptions", "NavigationPanePosition", "Left");
		public string OffCanvasMenuStyle => GetString("WebHelpOptions", "OffCanvasMenuStyle", "Drilldown");
		public string MainMenuPosition => GetString("WebHelpOptions", "MainMenuPosition", "None");

		/// <summary>
		/// Without a value the header is fixed on every device, except under a Top main menu.
		/// </summary>
		public string EnableSticky => GetString("WebHelpOptions", "EnableSticky", MainMenuPosition == "Top" ? "None" : "All");
		public int TopMenuDepth => GetInt("WebHelpOptions", "TopMenuDepth", 1);
		public int VisibleAccordionItemCount => GetInt("WebHelpOptions", "VisibleAccordionItemCount", 7);
		public int MobileBreakpoint => GetInt("WebHelpOptions", "MobileBreakpoint", 768);
		public int TabletBreakpoint => GetInt("WebHelpOptions", "TabletBreakpoint", 1280);
		public MicroContentComponentViewMode MicroContentViewMode => GetEnum("MicroContentOptions", "ViewMode", MicroContentComponentViewMode.PlainText);
		public MicroContentComponentViewMode MicroContentFeaturedSnippetsViewMode => GetEnum("MicroContentOptions", "FeaturedSnippetsViewMode", MicroContentComponentViewMode.PlainText);
		public MicroContentComponentViewMode MicroContentKnowledgePanelViewMode => GetEnum("MicroContentOptions", "KnowledgePanelViewMode", MicroContentComponentViewMode.PlainText);
		public MicroContentComponentViewMode FAQProxyViewMode => GetEnum("ProxyOptions", "FAQProxyViewMode", MicroContentComponentViewMode.PlainText);
		public MicroContentComponentViewMode KnowledgeProxyViewMode => GetEnum("ProxyOptions", "KnowledgeProxyViewMode", MicroContentComponentViewMode.PlainText);
		public MicroContentComponentViewMode PromotionProxyViewMode => GetEnum("ProxyOptions", "PromotionProxyViewMode", MicroContentComponentViewMode.PlainText);

		public StringList DefaultToolbarButtons
		{
			get
			{
				if (SkinType == SkinType.HTML5)
					return new StringList { "Home", "Separator", "ExpandAll", "CollapseAll", "Print" };
				return new StringList { "Home", "Back", "Forward", "Stop", "Refresh", "Separator", "Print" };
			}
		}

		/// <summary>
		/// The built-in frame toolbar buttons and the skin's own ToolbarItem classes.
		/// </summary>
		public StringList AllToolbarButtons => WithSkinButtons(FrameToolbarButtons);
		public StringList AllTopicToolbarButtons => WithSkinButtons(TopicToolbarButtons);

		private XmlStylesDocument Master
		{
			get
			{
				if (mMaster == null)
				{
					mMaster = new XmlStylesDocument();
					mMaster.Load(XmlStylesUrl);
				}
				return mMaster;
			}
		}

		private StringList WithSkinButtons(string[] builtIn)
		{
			StringList buttons = new StringList();
			buttons.AddRange(builtIn.Union(Stylesheet.SourceDocument.CollectClasses("ToolbarItem", null)));
			return buttons;
		}

		/// <summary>
		/// The value rewritten for the renamed file when it links to one of from (a relative link
		/// stays relative to the skin's folder), else null.
		/// </summary>
		private string RenameLink(string value, UrlList from, UrlList to)
		{
			if (string.IsNullOrEmpty(value) || value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
				return null;
			IUrl folder = mFolder ?? Project.BaseUrl;
			Url link = new Url(value);
			IUrl file = link.IsRelative ? new Url(folder, value) : link;
			for (int i = 0; i < from.Count; i++)
			{
				if (from[i].Equals(file))
					return link.IsRelative ? to[i].ToRootFrom(folder).ToString() : to[i].ToString();
			}
			return null;
		}

		/// <summary>
		/// The attribute on the root (element null) or on the root's child element, else defaultValue.
		/// </summary>
		private string GetString(string element, string name, string defaultValue)
		{
			XmlNode node = element == null ? mDocument.DocumentElement : mDocument.DocumentElement.LookupChild(element);
			return node == null ? defaultValue : node.GetAttributeString(name, defaultValue);
		}

		private bool GetBool(string element, string name, bool defaultValue)
		{
			return Value.GetBooleanValue(GetString(element, name, null), defaultValue);
		}

		private int GetInt(string element, string name, int defaultValue)
		{
			int value;
			return int.TryParse(GetString(element, name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		private T GetEnum<T>(string element, string name, T defaultValue) where T : struct
		{
			T value;
			return Enum.TryParse(GetString(element, name, null), out value) ? value : defaultValue;
		}
	}
}
