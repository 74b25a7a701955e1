// Stand-in for the host's image picker, which the host hands to the skin editor as its ServiceProvider
// (IImageProvider). It is a plain modal dialog: the editor's "Images in skin:" selector, and a Browse button that
// brings a file from outside into the skin through the copy controller and selects it there.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CatapultSkinEditorKit;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.CoreKit;

namespace TELTATRO.SkinEditorHost
{
	public class ImagePicker : IImageProvider
	{
		/// <summary>The chosen image's url, or null when the user cancels. filterExtensions is like "png; jpg".</summary>
		public IUrl PickImage(object editor, IUrl current, IUrl baseUrl, UrlList images, object refWindow, bool allowMultiple, bool allowExternal,
			ICopyController copyController, string filterName, string filterExtensions)
		{
			string filter = string.Join(";", filterExtensions.Split(';').Select(e => "*." + e.Trim()));
			using (Dialog dialog = new Dialog() { Text = "Select Image", ClientSize = new Size(560, 380), ShowInTaskbar = false })
			{
				SkinContentSelector selector = null;
				Label label = new Label() { Dock = DockStyle.Top, Height = 20 };
				FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
				Button browse = new Button() { Text = "Browse..." };
				buttons.Controls.Add(new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel });
				buttons.Controls.Add(new Button() { Text = "OK", DialogResult = DialogResult.OK });
				buttons.Controls.Add(browse);
				dialog.Controls.Add(buttons);
				dialog.Controls.Add(label);

				// A new selector lists the skin's images as they are now, the one brought in among them.
				MethodInvoker show = delegate
				{
					if (selector != null)
						selector.Dispose();
					selector = (SkinContentSelector)((IHyperlinkProvider)editor).GetContentSelectorControl(dialog, filter, true, filter);
					selector.Dock = DockStyle.Fill;
					dialog.Controls.Add(selector);
					selector.BringToFront();
					label.Text = selector.Label;
					selector.LoadLastSelected();
				};
				dialog.Load += delegate { show(); };
				browse.Click += delegate
				{
					using (OpenFileDialog open = new OpenFileDialog() { Filter = filterName + " (" + filter + ")|" + filter })
					{
						Dialog.RestoreNamedFileDialog(open, "PickImage");
						if (open.ShowDialog(dialog) != DialogResult.OK)
							return;
						Dialog.StoreNamedFileDialog(open, "PickImage");
						IUrl copied = copyController.CopyFile(new Url(open.FileName), new Url(open.FileName));
						show();
						selector.SelectedUrl = copied;
					}
				};

				Control owner = refWindow as Control;
				if (dialog.Run(owner == null ? null : owner.TopLevelControl) != DialogResult.OK)
					return null;
				selector.SaveControlSettings();
				return selector.SelectedUrl;
			}
		}
	}
}
