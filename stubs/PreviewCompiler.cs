// Stand-in for the publishing engine behind TargetCompiler.CreateCompiler (the skin editor's preview commands).
// It does not publish a target: it writes one small preview page (the skin's caption as title and heading, its
// toolbar buttons, a toolbar's defaults where the skin names none, with their style colours and tooltips, an HTML5
// build's from the skin's Strings, and the target's type) into a new folder under the application's temp folder,
// and opens that page with the desktop's handler when there is one, else prints its path.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.CatapultCompilerKit
{
	public class PreviewCompiler : ITargetCompiler
	{
		private CatapultTargetFile mTarget;

		public PreviewCompiler(CatapultTargetFile target)
		{
			mTarget = target;
		}

		public Rectangle CurrentScreenBounds { get; set; }
		public CatapultSkinFile PreviewSkin { get; set; }
		public string LastExceptionString { get; set; }
		public IUrl GeneratedTarget { get; private set; }

		public void Compile()
		{
			IUrl folder = Url.GenerateTemporaryDirectory(Url.ApplicationTempPath, "Preview");
			IUrl page = folder.AddFile("index.html");
			XmlNode skin = PreviewSkin.Document.DocumentElement;
			string caption = PreviewSkin.Caption;

			StringBuilder html = new StringBuilder();
			html.AppendLine("<!DOCTYPE html>");
			html.AppendFormat("<html><head><meta charset=\"utf-8\"><title>{0}</title></head>", Encode(caption)).AppendLine();
			html.AppendFormat("<body style=\"background-color: {0}\">", Encode(GetStyle("Frame", "Body", "BackgroundColor"))).AppendLine();
			html.AppendFormat("<h1>{0}</h1>", Encode(caption)).AppendLine();
			foreach (string toolbar in new[] { "Toolbar", "TopicToolbar" })
			{
				// Without a Buttons attribute a toolbar has the default buttons its page shows.
				XmlNode node = skin.LookupChild(toolbar);
				StringList buttons = node != null && node.Attributes["Buttons"] != null ? node.GetAttributeStringList("Buttons", '|')
					: toolbar == "Toolbar" ? PreviewSkin.DefaultToolbarButtons : CatapultSkinFile.DefaultTopicToolbarButtons;
				html.AppendFormat("<div class=\"{0}\" style=\"background-color: {1}\">", toolbar, Encode(GetStyle("Frame", "Toolbar", "BackgroundColor")));
				foreach (string button in buttons)
				{
					if (button == "Separator")
					{
						html.Append("<span> | </span>");
						continue;
					}
					html.AppendFormat("<button title=\"{0}\" style=\"background-color: {1}\">{2}</button>",
						Encode(GetTooltip(button)), Encode(GetStyle("ToolbarItem", button, "BackgroundColor")), Encode(button));
				}
				html.AppendLine("</div>");
			}
			html.AppendFormat("<p>Target: {0}</p>", Encode(mTarget.Document.DocumentElement.GetAttributeString("Type"))).AppendLine();
			html.AppendLine("</body></html>");

			File.WriteAllText(page.ToFileSystemPath(), html.ToString(), Encoding.UTF8);
			GeneratedTarget = page;
		}

		/// <summary>
		/// Opens the page with the desktop's handler: the shell on Windows, xdg-open elsewhere when it is installed.
		/// Without one, it prints where the page is.
		/// </summary>
		public Task ViewFinalTargetAsync(IUrl generated)
		{
			string path = generated.ToFileSystemPath();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
			}
			else if ((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Any(dir => File.Exists(Path.Combine(dir, "xdg-open"))))
			{
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
			}
			else
			{
				Console.WriteLine("Preview written to " + path);
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// The value of a style property of the preview skin; var() resolved when the target asks for it and the
		/// stylesheet has a variable provider.
		/// </summary>
		private string GetStyle(string tag, string className, string property)
		{
			XmlComputedStylesDocument stylesheet = PreviewSkin.Stylesheet;
			string value = stylesheet.GetProperty(new XmlStyleSelector(tag, className), property, null) ?? "";
			if (mTarget.ResolveCssVariables && stylesheet.CssVariableProvider != null)
			{
				value = stylesheet.CssVariableProvider.ResolveVariables(value);
			}
			return value;
		}

		/// <summary>
		/// An HTML5 build takes its UI text from the skin's Strings block of the project's language, other builds
		/// from the skin's styles.
		/// </summary>
		private string GetTooltip(string button)
		{
			if (!mTarget.IsWebHelp2)
			{
				return GetStyle("ToolbarItem", button, "Tooltip");
			}
			XmlComputedStylesDocument strings = PreviewSkin.GetLoadedStylesheetForLanguage(PreviewSkin.Project.Language);
			return strings.GetProperty(new XmlStyleSelector("ToolbarItem", button), "Tooltip", null) ?? "";
		}

		private static string Encode(string text)
		{
			return WebUtility.HtmlEncode(text);
		}

		/// <summary>
		/// Nothing to release: the page stays for the viewer.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
