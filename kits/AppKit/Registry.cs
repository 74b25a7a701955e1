/*
 * Keeps settings in one Settings.xml file, in a folder named after the program title under the
 * user's application data. Every instance shares one document, loaded on first use. Each instance
 * holds the slash-joined sub-keys of its parents as a prefix. Find walks one element per name of
 * prefix plus key, creating missing ones only when writing. Each Set writes its value and saves
 * the whole file at once.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A settings store kept in an XML file under the user's application data. Keys are paths of names
	/// joined with '/'; a child store adds its sub-key in front of the keys it is given.
	/// </summary>
	public class Registry
	{
		/// <summary>
		/// This static field is shared by all instances and is loaded only once. Later changes to
		/// the file on disk are not read again.
		/// </summary>
		private static XmlDocument mDocument;
		private string mPath;

		public Registry(Registry parent, string subKey)
		{
			mPath = parent == null ? subKey : parent.mPath + "/" + subKey;
		}

		private static string FilePath
		{
			get
			{
				string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				return Path.Combine(folder, GlobalVariables.ProgramTitle ?? "SkinEditor", "Settings.xml");
			}
		}

		private static XmlDocument Document
		{
			get
			{
				if (mDocument == null)
				{
					mDocument = new XmlDocument();
					if (File.Exists(FilePath))
						mDocument.Load(FilePath);
					else
						mDocument.AppendChild(mDocument.CreateElement("Settings"));
				}
				return mDocument;
			}
		}

		private XmlElement Find(string key, bool create)
		{
			XmlElement e = Document.DocumentElement;
			foreach (string name in (mPath + "/" + key).Split('/'))
			{
				// Encoding turns a name such as "My Key" or "2col" into a valid element name.
				// Lookup and creation use the same encoding, so a key reads back the element it
				// wrote.
				string local = XmlConvert.EncodeLocalName(name);
				XmlElement child = e[local];
				if (child == null)
				{
					if (!create)
						return null;
					child = (XmlElement)e.AppendChild(Document.CreateElement(local));
				}
				e = child;
			}
			return e;
		}

		public string GetString(string key, string defaultValue)
		{
			XmlElement e = Find(key, false);
			return e == null ? defaultValue : e.InnerText;
		}

		public bool GetBool(string key, bool defaultValue)
		{
			return Value.GetBooleanValue(GetString(key, null), defaultValue);
		}

		public int GetInt(string key, int defaultValue)
		{
			int value;
			return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public void Set(string key, string value)
		{
			Find(key, true).InnerText = value;
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			Document.Save(FilePath);
		}

		public void Set(string key, bool value)
		{
			Set(key, Value.GetStringValue(value));
		}

		public void Set(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}
}
