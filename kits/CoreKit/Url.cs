using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// A file path or URL: absolute or relative, local, or in the resources: scheme, which names the resources/
	/// folder beside the running program ("resources:Images/x" and "resources:/Images/x" are the same file).
	/// </summary>
	public interface IUrl
	{
		/// <summary>The last segment, with its extension.</summary>
		string Name { get; }
		/// <summary>The extension without the dot, or "".</summary>
		string Extension { get; }
		bool IsRelative { get; }
		IUrl AddFolder(string name);
		IUrl AddFile(string name);
		IUrl Clone();
		Url ToUrl();
		/// <summary>Without the query and the fragment.</summary>
		IUrl ToPathOnly();
		/// <summary>The file name alone, as a relative url.</summary>
		IUrl ToFileOnly();
		/// <summary>The containing folder.</summary>
		IUrl ToFolder();
		/// <summary>This url relative to the folder root ("" for root itself, "../" where it lies outside).</summary>
		IUrl ToRootFrom(IUrl root);
		/// <summary>This url relative to baseUrl: to its folder when baseUrl is a file, else to baseUrl itself.</summary>
		IUrl ToRelative(IUrl baseUrl);
		string GetFileNameAndExtension();
		string ToFileSystemPath();
		/// <summary>True when other is this url or lies under this folder.</summary>
		bool IsPrefixOf(IUrl other);
		bool DoesFileExist();
		bool DoesDirectoryExist();
		DateTime GetLastWriteTime();
	}

	/// <summary>How a url's text is read; every value takes the text as given.</summary>
	public enum UrlParseOptions
	{
		None,
		Default = None
	}

	public class Url : IUrl
	{
		private const string ResourcesScheme = "resources:";
		private static readonly char[] Separators = { '/', '\\' };
		private static readonly bool IgnoreCase = Path.DirectorySeparatorChar == '\\';
		private string mText;

		public Url(string url)
		{
			mText = url;
		}

		public Url(string url, UrlParseOptions options, UriKind kind) : this(url)
		{
		}

		public Url(IUrl folder, string relativePath) : this(Combine(folder.ToString(), relativePath))
		{
		}

		public Url(IUrl folder, IUrl relative) : this(folder, relative.ToString())
		{
		}

		/// <summary>The kind of editor to open this url with, e.g. "helptopic".</summary>
		public string OpenAs { get; set; }

		/// <summary>A folder for this program under the user's temp folder; it is created when missing.</summary>
		public static Url ApplicationTempPath
		{
			get
			{
				Url url = new Url(Path.Combine(Path.GetTempPath(), "TELTATRO"));
				Directory.CreateDirectory(url.ToFileSystemPath());
				return url;
			}
		}

		/// <summary>Creates a new folder with a unique name under parent and returns it.</summary>
		public static IUrl GenerateTemporaryDirectory(Url parent, string prefix)
		{
			Url dir;
			do
			{
				dir = parent.AddFolder(prefix + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
			}
			while (dir.DoesDirectoryExist() || dir.DoesFileExist());
			Directory.CreateDirectory(dir.ToFileSystemPath());
			return dir;
		}

		/// <summary>Escapes each segment of a relative path for use in a url.</summary>
		public static string Escape(string path)
		{
			return string.Join("/", path.Split('/').Select(Uri.EscapeDataString));
		}

		/// <summary>"png;bmp" gives "*.png;*.bmp".</summary>
		public static string ExtensionListToPatternList(string extensions)
		{
			return string.Join(";", extensions.Split(';').Select(e => "*." + e));
		}

		public static bool EqualPaths(IUrl a, IUrl b)
		{
			return SamePath(a.ToUrl().NormalPath(), b.ToUrl().NormalPath());
		}

		public string Name
		{
			get
			{
				string path = PathOnly;
				return path.Substring(path.LastIndexOfAny(new[] { '/', '\\', ':' }) + 1);
			}
		}

		public string Extension
		{
			get
			{
				string name = Name;
				int dot = name.LastIndexOf('.');
				return dot < 0 ? "" : name.Substring(dot + 1);
			}
		}

		public bool IsRelative
		{
			get { return !HasScheme && !Path.IsPathRooted(mText); }
		}

		/// <summary>extensions is a ';' separated list such as "css" or "png;bmp".</summary>
		public bool HasExtensionIn(string extensions)
		{
			return extensions.Split(';').Any(e => e.Equals(Extension, StringComparison.OrdinalIgnoreCase));
		}

		public Url AddFolder(string name)
		{
			return new Url(this, name);
		}

		IUrl IUrl.AddFolder(string name)
		{
			return AddFolder(name);
		}

		public IUrl AddFile(string name)
		{
			return new Url(this, name);
		}

		public IUrl Clone()
		{
			return ToUrl();
		}

		public Url ToUrl()
		{
			return new Url(mText) { OpenAs = OpenAs };
		}

		public IUrl ToPathOnly()
		{
			return new Url(PathOnly);
		}

		public IUrl ToFileOnly()
		{
			return new Url(Name);
		}

		public IUrl ToFolder()
		{
			string path = PathOnly;
			int i = path.LastIndexOfAny(new[] { '/', '\\', ':' });
			if (i < 0)
				return new Url("");
			string folder = path.Substring(0, i);
			// A root ("/", "C:\", "resources:") keeps its separator.
			if (folder.Length == 0 || folder.EndsWith(":") || path[i] == ':')
				folder = path.Substring(0, i + 1);
			return new Url(folder);
		}

		public IUrl ToRootFrom(IUrl root)
		{
			string[] from = root.ToUrl().NormalPath().Split('/');
			string[] to = NormalPath().Split('/');
			int n = 0;
			while (n < from.Length && n < to.Length && SamePath(from[n], to[n]))
				n++;
			if (n == 0)
				return ToUrl();
			IEnumerable<string> up = Enumerable.Repeat("..", from.Length - n);
			return new Url(string.Join("/", up.Concat(to.Skip(n))));
		}

		public IUrl ToRelative(IUrl baseUrl)
		{
			return ToRootFrom(baseUrl.DoesDirectoryExist() ? baseUrl : baseUrl.ToFolder());
		}

		public string GetFileNameAndExtension()
		{
			return Name;
		}

		/// <summary>The native path; a resources: url is resolved beside the program.</summary>
		public string ToFileSystemPath()
		{
			string path = PathOnly;
			if (IsResource)
				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", path.Substring(ResourcesScheme.Length).TrimStart(Separators));
			return path.Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar);
		}

		public bool IsPrefixOf(IUrl other)
		{
			string folder = NormalPath();
			string path = other.ToUrl().NormalPath();
			return SamePath(folder, path)
				|| path.StartsWith(folder.TrimEnd('/') + "/", IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		public bool DoesFileExist()
		{
			return File.Exists(ToFileSystemPath());
		}

		public bool DoesDirectoryExist()
		{
			return Directory.Exists(ToFileSystemPath());
		}

		public DateTime GetLastWriteTime()
		{
			return File.GetLastWriteTime(ToFileSystemPath());
		}

		public override bool Equals(object obj)
		{
			IUrl other = obj as IUrl;
			return other != null && SamePath(NormalPath() + Suffix, other.ToUrl().NormalPath() + other.ToUrl().Suffix);
		}

		public override int GetHashCode()
		{
			string key = NormalPath() + Suffix;
			return (IgnoreCase ? key.ToLowerInvariant() : key).GetHashCode();
		}

		public override string ToString()
		{
			return mText;
		}

		private bool IsResource
		{
			get { return mText.StartsWith(ResourcesScheme, StringComparison.OrdinalIgnoreCase); }
		}

		/// <summary>A scheme is two or more letters before a ':', so "C:" is a drive.</summary>
		private bool HasScheme
		{
			get
			{
				int colon = mText.IndexOf(':');
				return colon > 1 && mText.Substring(0, colon).All(char.IsLetter);
			}
		}

		private string PathOnly
		{
			get
			{
				int end = mText.IndexOfAny(new[] { '?', '#' });
				return end < 0 ? mText : mText.Substring(0, end);
			}
		}

		private string Suffix
		{
			get { return mText.Substring(PathOnly.Length); }
		}

		/// <summary>
		/// The path compared by Equals, IsPrefixOf and ToRootFrom: for local and resources: urls the full native path, for
		/// the others the text; '/' separated, no trailing '/'.
		/// </summary>
		private string NormalPath()
		{
			string path = IsRelative || HasScheme && !IsResource ? PathOnly : Path.GetFullPath(ToFileSystemPath());
			path = path.Replace('\\', '/');
			return path.Length > 1 ? path.TrimEnd('/') : path;
		}

		private static bool SamePath(string a, string b)
		{
			return string.Equals(a, b, IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		private static string Combine(string folder, string relative)
		{
			if (!new Url(relative).IsRelative || folder.Length == 0)
				return relative;
			if (folder.EndsWith("/") || folder.EndsWith("\\") || folder.EndsWith(":"))
				return folder + relative;
			char separator = folder.Contains('\\') && !folder.Contains('/') ? '\\' : '/';
			return folder + separator + relative;
		}
	}

	public class UrlList : List<Url>
	{
		public UrlList()
		{
		}

		public UrlList(string url)
		{
			Add(new Url(url));
		}
	}
}
