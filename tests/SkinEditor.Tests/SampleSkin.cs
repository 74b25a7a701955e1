using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.SkinEditorHost;

namespace TELTATRO.Tests
{
	/// <summary>
	/// A skin of a copy of examples/SampleProject, opened and shown in a window as the start program does.
	/// </summary>
	public sealed class SampleSkin : IDisposable
	{
		private string mFolder;

		public SampleSkin(string skinFile)
		{
			mFolder = Path.Combine(Path.GetTempPath(), "SkinEditorTest-" + Guid.NewGuid().ToString("N"));
			Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "examples", "SampleProject"), mFolder);
			SkinPath = Path.Combine(mFolder, "Project", skinFile);
			Editor = Program.Open(SkinPath);
			Window = Program.CreateWindow(Editor, skinFile);
			Window.Show();
			System.Windows.Forms.Application.DoEvents();
		}

		public string SkinPath { get; private set; }
		public string ProjectFolder { get { return mFolder; } }
		public CatapultSkinEditor Editor { get; private set; }
		public Form Window { get; private set; }

		/// <summary>Chooses the page in the pane view's list, as a click on its title does, and returns it.</summary>
		public T ShowPage<T>(string key = null) where T : Dialog
		{
			Dialog page = key != null ? Editor.PropertiesDialog.FindPage(key) : Editor.PropertiesDialog.FindPageOfType(typeof(T));
			ListBox titles = ((Control)Editor.PaneView).Controls.OfType<ListBox>().First();
			titles.SelectedItem = page;
			System.Windows.Forms.Application.DoEvents();
			return (T)page;
		}

		/// <summary>The skin file as it is on disk.</summary>
		public XmlElement Saved()
		{
			XmlDocument document = new XmlDocument();
			document.Load(SkinPath);
			return document.DocumentElement;
		}

		public void Dispose()
		{
			Window.Close();
			Window.Dispose();
			TELTATRO.AppKit.Application.Shared.PrimaryEditor = null;
			Directory.Delete(mFolder, true);
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string folder in Directory.GetDirectories(from))
				Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
		}
	}
}
