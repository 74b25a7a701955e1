using System;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.ReplicatedFileSystemKit;
using TELTATRO.XmlKit;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// A project folder. Its project file, Project.xml, names the language and the stylesheets:
	/// &lt;Project xml:lang="en-us" MasterStylesheet="Content/Styles.css" BrandingStylesheet="..."/&gt;
	/// (paths relative to the project folder). Topics live in Content/, skins and variables in the
	/// data folder Project/, per-user settings in Project/Users/&lt;user&gt;/.
	/// </summary>
	public class CatapultProject
	{
		public const string ProjectDataFolderName = "Project";

		private IUrl mFolder;
		private XmlDocument mDocument;
		private RfsFileSystem mRootRfs;

		/// <summary>
		/// A project with no folder, as the preview uses; LoadNewPreview gives it its properties.
		/// </summary>
		public CatapultProject()
		{
		}

		public CatapultProject(IUrl folder)
		{
			mFolder = folder;
			mDocument = new XmlDocument();
			XmlDocumentWrapper.Load(mDocument, folder.AddFile("Project.xml"));
		}

		public string Language
		{
			get { return mDocument.DocumentElement.GetAttributeString("xml:lang"); }
		}

		public IUrl ContentFolder
		{
			get { return mFolder.AddFolder("Content"); }
		}

		/// <summary>
		/// The data folder, which holds the skins: links in a skin are relative to it.
		/// </summary>
		public IUrl BaseUrl
		{
			get { return mFolder.AddFolder(ProjectDataFolderName); }
		}

		public IUrl UserFolder
		{
			get { return BaseUrl.AddFolder("Users").AddFolder(Environment.UserName); }
		}

		public RfsFileSystem RootRfs
		{
			get
			{
				if (mRootRfs == null)
					mRootRfs = new RfsFileSystem(mFolder);
				return mRootRfs;
			}
		}

		/// <summary>
		/// The target's MasterStylesheet when it names one, else the project's; null when neither does.
		/// </summary>
		public IUrl GetMasterStylesheetUrl(CatapultTargetFile target)
		{
			return GetStylesheetUrl(target, "MasterStylesheet");
		}

		public IUrl GetBrandingStylesheetUrl(CatapultTargetFile target)
		{
			return GetStylesheetUrl(target, "BrandingStylesheet");
		}

		/// <summary>
		/// Makes this an in-memory project with no properties set.
		/// </summary>
		public void LoadNewPreview()
		{
			mDocument = new XmlDocument();
			mDocument.AppendChild(mDocument.CreateElement("Project"));
		}

		public void SetProjectProperty(string name, string value)
		{
			mDocument.DocumentElement.SetAttributeString(name, value);
		}

		/// <summary>
		/// A new target of the given type, e.g. "HTML5" or "WebHelpMobile".
		/// </summary>
		public CatapultTargetFile LoadTarget(string name)
		{
			XmlDocument document = new XmlDocument();
			document.AppendChild(document.CreateElement("Target")).SetAttributeString("Type", name);
			return new CatapultTargetFile(document);
		}

		private IUrl GetStylesheetUrl(CatapultTargetFile target, string name)
		{
			string path = target == null ? null : target.Document.DocumentElement.GetAttributeString(name, null, true, null, true);
			if (path == null && mDocument != null)
				path = mDocument.DocumentElement.GetAttributeString(name, null, true, null, true);
			if (path == null || mFolder == null)
				return null;
			return new Url(mFolder, path);
		}
	}

	/// <summary>
	/// A target: an XML document whose root's Type attribute names the output it builds.
	/// </summary>
	public class CatapultTargetFile
	{
		public CatapultTargetFile(XmlDocument document)
		{
			Document = document;
		}

		public XmlDocument Document { get; private set; }

		public bool IsWebHelp2
		{
			get { return Type == "HTML5"; }
		}

		public bool IsWebHelpMobile
		{
			get { return Type == "WebHelpMobile"; }
		}

		/// <summary>
		/// Whether the build resolves var() in the skin's style values through the stylesheet's
		/// CssVariableProvider.
		/// </summary>
		public bool ResolveCssVariables { get; set; }

		private string Type
		{
			get { return Document.DocumentElement.GetAttributeString("Type"); }
		}
	}
}
