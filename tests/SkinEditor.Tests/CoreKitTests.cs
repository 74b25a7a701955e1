/*
 * Tests the CoreKit basics that the skin editor builds on: url resolution and relative paths,
 * copying and listing files, deleting folders, '|' string lists, stored values and compression. It
 * also tests undo and redo through OperationManager, using a small Change subclass that logs each
 * step so the order can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TELTATRO.CoreKit;
using Xunit;

namespace TELTATRO.Tests
{
	public class CoreKitTests
	{
		[Fact]
		public void UrlsResolve()
		{
			// A "resources:" url resolves under the application's base directory, with or without
			// a slash after the scheme.
			string image = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", "Images", "MoveUp.bmp");
			Url plain = new Url("resources:Images/MoveUp.bmp"), slash = new Url("resources:/Images/MoveUp.bmp");
			Assert.Equal(image, plain.ToFileSystemPath());
			Assert.Equal(image, slash.ToFileSystemPath());
			Assert.True(slash.DoesFileExist());
			Assert.Equal(plain, slash);

			Url root = new Url(Path.Combine(Path.GetTempPath(), "root"));
			// Combining a base with a relative url gives an absolute one, and ToPathOnly drops the
			// "#top" fragment before the path is compared.
			IUrl file = new Url(root, new Url("Images/a.png#top"));
			Assert.False(file.IsRelative);
			Assert.True(new Url("a.png").IsRelative);
			Assert.Equal(Path.Combine(root.ToFileSystemPath(), "Images", "a.png"), file.ToPathOnly().ToFileSystemPath());
			Assert.Equal("png", file.ToPathOnly().Extension);
			Assert.Equal("", new Url("Generated").Extension);
			Assert.Equal("Images", file.ToFolder().ToRootFrom(root).ToString());
			Assert.Equal("", root.ToRootFrom(root).ToString());
			// ToRootFrom gives the path relative to another folder: from root/../other it climbs
			// one level and comes back down through root.
			Assert.Equal("../root/Images/a.png", file.ToPathOnly().ToRootFrom(root.AddFolder("..").AddFolder("other")).ToString());
			Assert.True(root.IsPrefixOf(file));
			Assert.False(root.AddFolder("Images").IsPrefixOf(root));
			Assert.True(file.ToPathOnly().Equals(root.AddFile("Images/a.png")));
			Assert.Equal("*.png;*.bmp", Url.ExtensionListToPatternList("png;bmp"));
		}

		[Fact]
		public void FilesAreCopiedListedAndDeleted()
		{
			IUrl dir = Url.GenerateTemporaryDirectory(Url.ApplicationTempPath, "t");
			Assert.True(dir.DoesDirectoryExist());
			IUrl source = dir.AddFile("a.png");
			File.WriteAllText(source.ToFileSystemPath(), "x");
			// The copy succeeds into a "sub" folder that does not exist yet, while a missing
			// source gives false rather than an exception.
			Assert.True(FileSystem.Shared.TryCopyFile(source, dir.AddFile("sub/b.png")));
			Assert.False(FileSystem.Shared.TryCopyFile(dir.AddFile("missing.png"), dir.AddFile("c.png")));
			File.WriteAllText(dir.AddFile("sub/c.txt").ToFileSystemPath(), "x");

			// The search reaches into sub and the pattern leaves out c.txt, so exactly a.png and
			// b.png are found.
			UrlList files = FileSystem.Shared.CollectFiles(dir, "*.png", FileTreeOperation.FilesOnly, HiddenAttributeOperation.NoChange);
			Assert.Equal(new[] { "a.png", "b.png" }, new SortedSet<string>(files.ConvertAll(u => u.Name)));
			Assert.True(FileSystem.Shared.TryDeleteFolder(dir));
			Assert.False(dir.DoesDirectoryExist());
			Assert.False(FileSystem.Shared.TryDeleteFolder(dir));
		}

		[Fact]
		public void StringListsSplitAndJoin()
		{
			// With these arguments the empty entry between the two bars is dropped.
			StringList list = new StringList("a||b", '|', false);
			Assert.Equal(new[] { "a", "b" }, list);
			Assert.Equal("a|b", list.ToString());
			Assert.Equal("a b", list.Save(" "));
			Assert.Empty(new StringList(null, '|', false));
			list.Load("c d", " ");
			Assert.Equal(new[] { "c", "d" }, list);
			// Equality compares entries in order, so the same items reversed are unequal.
			Assert.Equal(new StringList("c|d", '|', false), list);
			Assert.NotEqual(new StringList("d|c", '|', false), list);
			Assert.False(list.Equals(null));
		}

		[Fact]
		public void StoredValuesRoundTrip()
		{
			Assert.True(Value.GetBooleanValue(Value.GetStringValue(true), false));
			Assert.False(Value.GetBooleanValue("False", true));
			// A string that is not a boolean gives back the default that was passed in.
			Assert.True(Value.GetBooleanValue("junk", true));
			using (MemoryStream s = CompressionHelpers.DecompressToMemoryFromBase64(CompressionHelpers.CompressToBase64(new byte[] { 1, 2, 3 })))
				Assert.Equal(new byte[] { 1, 2, 3 }, s.ToArray());
			Assert.True(((string)null).EqualsIgnoreCase(null) && "Ico".EqualsIgnoreCase("ico") && !"a".EqualsIgnoreCase(null));
			Assert.Equal("Text", StringManager.Get(typeof(CoreKitTests), 1, "Text"));
		}

		class Step : Change
		{
			/// <summary>
			/// Each Do and Undo is recorded in a shared log, so the test can check the order in
			/// which the manager runs changes.
			/// </summary>
			public List<string> Log;
			public string Name;
			public override void Do() { Log.Add("do " + Name); }
			public override void Undo() { Log.Add("undo " + Name); }
		}

		[Fact]
		public void UndoAndRedoKeepOrder()
		{
			OperationManager manager = new OperationManager();
			List<string> log = new List<string>();
			List<bool> undone = new List<bool>();
			manager.Performed += (s, e) => undone.Add(e.Undone);
			Operation op = manager.StartOperation("editor", "Edit");
			Assert.Same(op, manager.CurrentOperation);
			op.AddChange(new Step { Log = log, Name = "1" });
			op.AddChange(new Step { Log = log, Name = "2" });
			op.Run();
			Assert.Null(manager.CurrentOperation);
			manager.Undo();
			manager.Redo();
			manager.Undo();
			// Run does the changes in the order they were added, Undo reverses them last first,
			// and Redo does them in the original order again. Performed reports Undone as false
			// for Run and Redo and true for each Undo.
			Assert.Equal(new[] { "do 1", "do 2", "undo 2", "undo 1", "do 1", "do 2", "undo 2", "undo 1" }, log);
			Assert.Equal(new[] { false, true, false, true }, undone);
			Assert.Same(op, Assert.Single(manager.RedoableOperations));

			// Running a new operation after an undo clears the redo list.
			manager.StartOperation("editor", "Other").Run();
			Assert.Empty(manager.RedoableOperations);
			Assert.Equal("Other", Assert.Single(manager.UndoableOperations).Name);
		}
	}
}
