using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Shows a properties editor's pages: their titles in a list on the left, the chosen page on the right. The
	/// pages are Forms shown inside it (TopLevel false); StartupPage is shown first. F1 asks the editor for help
	/// on the focused part.
	/// </summary>
	public class PropertiesPaneView : UserControl, IPropertiesPaneView
	{
		private ListBox mPageList;
		private Panel mPageArea;
		private Dialog mShownPage;

		public PropertiesPaneView(PropertiesEditor editor)
		{
			Editor = editor;
			mPageArea = new Panel() { Dock = DockStyle.Fill };
			mPageList = new ListBox() { Dock = DockStyle.Left, Width = 160, IntegralHeight = false, DrawMode = DrawMode.OwnerDrawFixed };
			mPageList.DrawItem += PageList_DrawItem;
			Controls.Add(mPageArea);
			Controls.Add(mPageList);

			foreach (Dialog page in editor.PropertiesDialog.Pages)
				mPageList.Items.Add(page);
			mPageList.SelectedIndexChanged += (sender, e) => ShowPage((Dialog)mPageList.SelectedItem);
			if (mPageList.Items.Count > 0)
				mPageList.SelectedItem = editor.PropertiesDialog.FindPage(editor.StartupPage) ?? mPageList.Items[0];
		}

		public PropertiesEditor Editor { get; private set; }

		public Dialog SelectedPage
		{
			get { return mShownPage; }
		}

		/// <summary>The page left is validated first, as OK validates a dialog: a page that cancels stays shown.</summary>
		private void ShowPage(Dialog page)
		{
			if (page == mShownPage)
				return;
			if (mShownPage != null)
			{
				if (!mShownPage.ValidateInput())
				{
					mPageList.SelectedItem = mShownPage;
					return;
				}
				mShownPage.Hide();
			}
			mShownPage = page;
			if (page.Parent != mPageArea)
			{
				page.TopLevel = false;
				page.FormBorderStyle = FormBorderStyle.None;
				// The page fills the area and scrolls; a page that sizes itself would fight the dock
				// (Mono lays such a form out again and again).
				page.AutoSize = false;
				page.Dock = DockStyle.Fill;
				mPageArea.Controls.Add(page);
			}
			page.Show();
			// A page may set its title when it is first shown.
			mPageList.Invalidate();
		}

		private void PageList_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0)
				return;
			e.DrawBackground();
			TextRenderer.DrawText(e.Graphics, ((Dialog)mPageList.Items[e.Index]).Text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			e.DrawFocusRectangle();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F1)
			{
				bool handled = false;
				ICSHSupplier supplier = CommandRouter.FindCSHSupplier();
				if (CommandRouter.TryInvoke(Editor, this, new HelpContextSensitiveCommand(), supplier == null ? null : supplier.HelpSystemCSHID, ref handled))
					return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
