using System;
using System.IO;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.CoreKit;
using TELTATRO.HelpViewerKit;

namespace TELTATRO.SkinEditorHost
{
	/// <summary>
	/// The host example: it does the host's part for one skin file. It opens the skin's project (the nearest
	/// folder above the skin that holds Project.xml), hands in the help stand-in as the editor's parent, opens
	/// the skin in a CatapultSkinEditor with the image picker stand-in as its ServiceProvider, and shows the editor's
	/// tool strip and pages in a window, where Ctrl+S saves.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			CatapultSkinEditor editor = args.Length == 1 && File.Exists(args[0]) ? Open(args[0]) : null;
			if (editor == null)
			{
				Console.Error.WriteLine("usage: SkinEditor.exe <skin file inside a folder that holds Project.xml>");
				return 1;
			}
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.Run(CreateWindow(editor, Path.GetFileName(args[0])));
			return 0;
		}

		/// <summary>Opens the skin in a new editor, as the host does; null when no folder above it holds Project.xml.</summary>
		public static CatapultSkinEditor Open(string skinPath)
		{
			skinPath = Path.GetFullPath(skinPath);
			string projectFolder = Path.GetDirectoryName(skinPath);
			while (projectFolder != null && !File.Exists(Path.Combine(projectFolder, "Project.xml")))
				projectFolder = Path.GetDirectoryName(projectFolder);
			if (projectFolder == null)
				return null;

			GlobalVariables.ProgramTitle = "Skin Editor";
			Url projectUrl = new Url(projectFolder + Path.DirectorySeparatorChar);
			HelpHostEditor host = new HelpHostEditor() { ProjectRootUrl = projectUrl };
			TELTATRO.AppKit.Application.Shared.PrimaryEditor = host;

			CatapultSkinEditor editor = new CatapultSkinEditor(new CatapultProject(projectUrl)) { ParentEditor = host, ServiceProvider = new ImagePicker() };
			editor.Init();
			editor.Open(new Url(skinPath));
			return editor;
		}

		public static Form CreateWindow(CatapultSkinEditor editor, string title)
		{
			Form window = new Form() { Text = title + " - " + editor.TypeLabel, Width = 900, Height = 680, KeyPreview = true };
			// Ctrl+S stores the field being typed, then saves as the tool strip's Save does.
			window.KeyDown += (sender, e) =>
			{
				if (e.KeyData != (Keys.Control | Keys.S))
					return;
				e.SuppressKeyPress = true;
				editor.EndEditing();
				bool handled = false;
				CommandRouter.TryInvoke(editor, window, new FileSaveCommand(), null, ref handled);
			};
			PaneContainer panes = new PaneContainer() { Dock = DockStyle.Fill };
			Pane pane = new Pane() { Text = title };
			panes.TabPages.Add(pane);
			pane.View = editor.PaneView;
			editor.Pane = pane;
			editor.Visible = false;
			editor.ToolStrip.Dock = DockStyle.Top;
			window.Controls.Add(panes);
			window.Controls.Add(editor.ToolStrip);
			window.Controls.Add(editor);
			window.FormClosed += (sender, e) => editor.Close();
			return window;
		}
	}
}
