using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CommonInterfacesKit
{
	/// <summary>
	/// Lets the user pick link targets; the host supplies it as an editor's ServiceProvider.
	/// </summary>
	public interface IHyperlinkProvider
	{
		IUrl PickHyperlink(IUrl current, object refWindow);
		IUrl PickNewTopic(IUrl current, object refWindow);
		XmlNode PickAreaHyperlink(XmlNode current, object refWindow);
		string PickBookmark(IUrl file, string current, object refWindow);
		IUrl GetLinkableBase();
		IContentSelectorControl GetContentSelectorControl(object dialog, string defaultFilter, bool showAllFiles, string allFilesFilter);
		IUrl PickChmFileLink(IUrl current, string enteredTopic, object refWindow, bool checkTopicLink, ref IUrl target, ref string fragment);
	}

	/// <summary>
	/// Lets the user pick an image; the host supplies it as an editor's ServiceProvider. Files picked from
	/// outside are brought in through the copy controller.
	/// </summary>
	public interface IImageProvider
	{
		IUrl PickImage(object editor, IUrl current, IUrl baseUrl, UrlList images, object refWindow, bool allowMultiple, bool allowExternal,
			ICopyController copyController, string filterName, string filterExtensions);
	}

	/// <summary>
	/// Copies files that a picker brings in from outside to where the document keeps them.
	/// </summary>
	public interface ICopyController
	{
		bool CanCreateMapping { get; set; }
		bool CanReplace { get; set; }
		bool CanAddToSourceControl { get; set; }
		/// <summary>Copies one file and returns where it ended up.</summary>
		IUrl CopyFile(IUrl from, IUrl to);
		bool CopyFolder(IUrl source, IUrl target);
		bool CopyFiles(UrlList sourceFiles, UrlList targetFiles);
	}
}
