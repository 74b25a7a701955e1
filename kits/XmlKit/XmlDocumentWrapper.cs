/*
 * Reads and writes an XmlDocument at an IUrl's file-system path; saving first creates the file's
 * folder.
 */
using System.IO;
using System.Xml;
using TELTATRO.CoreKit;

namespace TELTATRO.XmlKit
{
	public static class XmlDocumentWrapper
	{
		public static void Load(XmlDocument document, IUrl url)
		{
			document.Load(url.ToFileSystemPath());
		}

		/// <summary>Writes the document, creating its folder.</summary>
		public static void Save(XmlDocument document, IUrl url)
		{
			// Without this, saving into a folder that does not exist yet would fail; an existing
			// folder is left as it is.
			Directory.CreateDirectory(url.ToFolder().ToFileSystemPath());
			document.Save(url.ToFileSystemPath());
		}
	}
}
