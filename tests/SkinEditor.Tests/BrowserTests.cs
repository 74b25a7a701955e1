using System.IO;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserKit;
using TELTATRO.ReplicatedFileSystemKit;
using Xunit;

namespace TELTATRO.Tests
{
	public class BrowserTests
	{
		[Fact]
		public void FilterPicksTheFilesShown()
		{
			string root = Path.Combine(Path.GetTempPath(), "BrowserTests" + Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(root, "Images"));
			File.WriteAllText(Path.Combine(root, "Images", "Logo.PNG"), "");
			File.WriteAllText(Path.Combine(root, "Images", "notes.txt"), "");
			try
			{
				using (FileBrowser browser = new FileBrowser())
				{
					// No filter, "*" and "*.*" show every file.
					Assert.True(browser.MatchesPattern(new Url("/skin/README")));
					browser.Filter = "*.*";
					Assert.True(browser.MatchesPattern(new Url("/skin/README")));

					// The ';' list of patterns the selector and FileSystem.CollectFiles take: spaces and case do
					// not count, the whole file name must match, and the folder does not count.
					browser.Filter = "*.png;*.jpg; *.GIF";
					Assert.True(browser.MatchesPattern(new Url("/skin/Images/logo.PNG")));
					Assert.True(browser.MatchesPattern(new Url("/skin/a.gif")));
					Assert.False(browser.MatchesPattern(new Url("/skin/a.png.bak")));
					Assert.False(browser.MatchesPattern(new Url("/skin/png.gif/readme.txt")));
					browser.Filter = "icon?.*";
					Assert.True(browser.MatchesPattern(new Url("icon1.ico")));
					Assert.False(browser.MatchesPattern(new Url("icon12.ico")));

					// The tree holds only the files that match, so the selector finds nothing else in it.
					browser.Filter = "*.png";
					browser.Open(new RfsFileSystem(new Url(root)));
					Url logo = new Url(Path.Combine(root, "Images", "Logo.PNG"));
					FileBrowserNode node = browser.LookupNode(logo);
					Assert.Equal(logo, node.Url);
					Assert.Null(browser.LookupNode(new Url(Path.Combine(root, "Images", "notes.txt"))));
					browser.Select(node);
					Assert.Equal(logo, browser.SelectedFile);
				}
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}
	}
}
