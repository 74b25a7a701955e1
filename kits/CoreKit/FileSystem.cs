using System;
using System.IO;
using System.Linq;

namespace TELTATRO.CoreKit
{
	public enum FileTreeOperation
	{
		FilesOnly
	}

	public enum HiddenAttributeOperation
	{
		NoChange
	}

	public enum FileSetAction
	{
		Rename
	}

	/// <summary>A change to a set of files: Sources[i] became Targets[i].</summary>
	public class FileSetEventArgs : EventArgs
	{
		public FileSetEventArgs(FileSetAction action, UrlList sources, UrlList targets)
		{
			Action = action;
			Sources = sources;
			Targets = targets;
		}

		public FileSetAction Action { get; private set; }
		public UrlList Sources { get; private set; }
		public UrlList Targets { get; private set; }
	}

	/// <summary>
	/// File operations on urls. It keeps no state, so every member may run on any thread. The Try... forms
	/// return false instead of throwing on an I/O or access error.
	/// </summary>
	public class FileSystem
	{
		public static FileSystem Shared { get; } = new FileSystem();

		/// <summary>Copies a file over any existing one, creating the target's folder.</summary>
		public bool TryCopyFile(IUrl from, IUrl to)
		{
			return Try(() =>
			{
				Directory.CreateDirectory(to.ToFolder().ToFileSystemPath());
				File.Copy(from.ToFileSystemPath(), to.ToFileSystemPath(), true);
			});
		}

		public bool TryCreateDirectory(IUrl folder)
		{
			return Try(() => Directory.CreateDirectory(folder.ToFileSystemPath()));
		}

		/// <summary>Deletes the folder and everything in it.</summary>
		public bool TryDeleteFolder(IUrl folder)
		{
			return Try(() => Directory.Delete(folder.ToFileSystemPath(), true));
		}

		public bool IsVisibleLocalFile(IUrl url)
		{
			string path = url.ToFileSystemPath();
			return File.Exists(path) && (File.GetAttributes(path) & FileAttributes.Hidden) == 0;
		}

		/// <summary>Every file under root, at any depth, that matches one of the ';' separated patterns of filter.</summary>
		public UrlList CollectFiles(IUrl root, string filter, FileTreeOperation operation, HiddenAttributeOperation hidden)
		{
			UrlList files = new UrlList();
			string folder = root.ToFileSystemPath();
			foreach (string path in filter.Split(';').SelectMany(p => Directory.EnumerateFiles(folder, p.Trim(), SearchOption.AllDirectories)).Distinct())
				files.Add(new Url(path));
			return files;
		}

		private static bool Try(Action action)
		{
			try
			{
				action();
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
