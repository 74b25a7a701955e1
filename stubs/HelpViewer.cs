// Stand-in for the host's help viewer (ParentEditor.HelpViewer and ParentEditor.LookupCSHID): the help system is a
// folder of plain-text topics with an alias file, Alias.xml, that maps context-sensitive help ids to topic files
// (<Aliases Default="topic"><Map Name="id" Link="topic"/></Aliases>). The host's help is not rebuilt.
using System.Xml;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.HelpViewerKit
{
	public class HelpViewer : IHelpViewer
	{
		private XmlDocument mAliases = new XmlDocument();

		/// <summary>
		/// sourceUrl is the help folder; its Alias.xml is read here.
		/// </summary>
		public HelpViewer(IUrl sourceUrl)
		{
			SourceUrl = sourceUrl;
			XmlDocumentWrapper.Load(mAliases, sourceUrl.AddFile("Alias.xml"));
		}

		public IUrl SourceUrl { get; private set; }

		public IUrl DefaultUrl
		{
			get { return SourceUrl.AddFile(mAliases.DocumentElement.GetAttributeString("Default")); }
		}

		/// <summary>
		/// The topic of a context-sensitive help id, or null when the alias file does not name it. Ids that
		/// controls carry in their Tag have a "CSH:" prefix.
		/// </summary>
		public IUrl LookupCSHID(string id)
		{
			if (id.StartsWith("CSH:"))
			{
				id = id.Substring(4);
			}
			XmlNode map = mAliases.DocumentElement.LookupChildWithAttribute("Map", "Name", id);
			return map == null ? null : SourceUrl.AddFile(map.GetAttributeString("Link"));
		}
	}
}
